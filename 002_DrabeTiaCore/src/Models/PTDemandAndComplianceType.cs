using DrabeTia.Core.Interfaces;
using System.Collections.Generic;

namespace DrabeTia.Core.Models
{
    /// <summary>
    /// Functional-demand class shared by demands. PTDemandModel reads its Weight and IsMandatory,
    /// so one instance affects every demand that references it.
    /// </summary>
    public class PTDemandAndComplianceType : IPTModelBase
    {
        /// <summary>
        /// Starts at 1.0, which is 100%. The setter stores any value as given, without clamping.
        /// </summary>
        private double _weight = 1.0;

        /// <summary>
        /// The type of this model as an <see cref="EPTTypes"/> value.
        /// </summary>
        public EPTTypes Type => EPTTypes.DemandAndComplianceType;
        public int PTUniqueID { get; private set; }

        /// <summary>
        /// The title of this <see cref="PTDemandAndComplianceType"/>.
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// The loose options to be read from Unit-DemandAndComplianceType sheet for selecting which class this demand is about.
        /// </summary>
        public List<KeyValuePair<string, double>> Options { get; set; } = new List<KeyValuePair<string, double>>();

        public bool IsApplicable => true;
        public bool IsPartOfRFQ => true;
        public double Weight
        {
            get => _weight;
            set => _weight = value;
        }
        public EWeightType WeightType => EWeightType.InternallySet;
        public bool WeightIsLocked => true;
        public bool IsMandatory { get; set; }
        public bool IsUnavailableForTenderer { get; set; }

        public List<IMetaInfo> MetaInfo { get; } = new List<IMetaInfo>();

        /// <summary>
        /// Created only inside the framework assembly. With no id passed, PTUniqueID is 0.
        /// </summary>
        internal PTDemandAndComplianceType(int id = 0)
        {
            PTUniqueID = id;
        }
    }
}
