/*
 * Legacy compliance type with a mandatory flag, a weight that can be set and defaults to 1, locked
 * recalculation, and an ordered list of option labels, each paired with a value.
 */
using System.Collections.Generic;

namespace DrabeTia.Core.Models.Old
{
    public class PTComplianceType : IPTObjectBase
    {
        public EPtTypes Type => EPtTypes.Compliance;
        public bool Mandatory { get; set; }
        private double _weight = 1.0;
        public double Weight
        {
            get => _weight;
            set => _weight = value;
        }
        public EWeightRecalculation WeightRecalculation
        {
            get => EWeightRecalculation.Locked;
            set
            {
            }
        }
        public string MetaInfo { get; set; }
        /// <summary>
        /// Order matters because PTDemand picks an option by its position through ComplianceIndex.
        /// </summary>
        public List<KeyValuePair<string, double>> Options { get; set; } = new List<KeyValuePair<string, double>>();
    }
}
