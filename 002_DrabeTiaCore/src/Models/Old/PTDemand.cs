/*
 * Legacy demand node whose mandatory flag and weight both read through to its ComplianceType. It
 * also holds text fields, a selected option index, an applicability flag and an attachment list.
 */
using Newtonsoft.Json;

namespace DrabeTia.Core.Models.Old
{
    public class PTDemand : IPTObjectBase
    {
        public EPtTypes Type => EPtTypes.Demand;
        /// <summary>
        /// Requires ComplianceType to be set; with a null ComplianceType, reading this property
        /// throws.
        /// </summary>
        public bool Mandatory => ComplianceType.Mandatory;
        public string DetailedDescription { get; set; }
        public string Paragraph { get; set; }
        public string MetaInfo { get; set; }
        public PTComplianceType ComplianceType { get; set; }
        public int ComplianceIndex { get; set; }
        public bool NotApplicable { get; set; }
        public string CommentDescription { get; set; }
        public string AttachmentDescription { get; set; }
        /// <summary>
        /// The setter discards writes, so to change this value, change Weight on the ComplianceType
        /// instead.
        /// </summary>
        public double Weight
        {
            get => ComplianceType.Weight;
            set
            {
            }
        }
        public EWeightRecalculation WeightRecalculation
        {
            get => EWeightRecalculation.Locked;
            set
            {
            }
        }
        public PTList<PTAttachment> Attachments { get; } = new PTList<PTAttachment>(EPtTypes.AttachmentList);
        /// <summary>
        /// Looks up the option at ComplianceIndex. For example, Options [(Yes, 1.0), (No, 0.0)]
        /// with index 1 gives 0.0. A null ComplianceType gives 0, but an index outside Options
        /// throws.
        /// </summary>
        [JsonIgnore]
        public double ComplianceValue => ComplianceType?.Options[ComplianceIndex].Value ?? 0;
    }
}
