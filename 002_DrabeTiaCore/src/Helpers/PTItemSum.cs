/*
 * Settable container, exposed through IPTSumInternal, for one item's weighting results: original,
 * available, normalized and unlocked weights, mandatory flags, weight type and the referenced
 * unique id; it has no logic.
 */
using DrabeTia.Core.Models;

namespace DrabeTia.Core.Helpers
{
    internal class PTItemSum : IPTSumInternal
    {
        public double TotalOriginalWeight { get; set; }
        public double AvailableWeight { get; set; }
        public double TotalExplicitWeightNormalized { get; set; }
        public double TotalScoreWeight { get; set; }
        public double TotalUnlockedWeight { get; set; }
        public double NormalizedWeight { get; set; }
        public bool AllMandatoryDemandsMet { get; set; }
        public bool IsMandatory { get; set; }
        public EWeightType WeightType { get; set; }
        public int RegardingPtUniqueId { get; set; }
    }
}
