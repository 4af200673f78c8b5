/*
 * Declares the weight and score totals that summarizers expose to each other, and a plain
 * container of weight and sum values for single items.
 */
using DrabeTia.Core.Models;
using DrabeTia.Core.Models.Old;
using DrabeTia.Core.Localization;

namespace DrabeTia.Core.Helpers
{
    /// <summary>
    /// Lets PTSummarizerDemands.CalculateWeight keep child summarizers in one list and set their
    /// NormalizedWeight without knowing their item type.
    /// </summary>
    public interface IPTSumInternal
    {
        public double TotalOriginalWeight { get; set; }
        public double AvailableWeight { get; }
        public double TotalUnlockedWeight { get; set; }
        public double TotalExplicitWeightNormalized { get; }
        public double TotalScoreWeight { get; set; }
        public double NormalizedWeight { get; set; }
        public bool IsMandatory { get; set; }
        public bool AllMandatoryDemandsMet { get; set; }
        public EWeightType WeightType { get; set; }
        public int RegardingPtUniqueId { get; }
    }

    /// <summary>
    /// Only holds values; every member is an auto-property without logic.
    /// </summary>
    internal class ItemSum : ISum, ISumInternal
    {
        public double TotalOriginalWeight { get; set; }
        public double RebalancedWeight { get; set; }
        public double NormalizedWeight { get; set; }

        public double TotalSum { get; set; }
        public double TotalOriginalSum { get; set; }
        public double NormalizedSum { get; set; }

        public bool AllMandatoryDemandsMet { get; set; }
        public bool IsMandatory { get; set; }


        /// <summary>
        /// Old Recalc Model
        /// </summary>
        public EWeightRecalculation WeightRecalculation { get; set; }
    }
}
