/*
 * Legacy functional demand node that is never mandatory, with a weight stored on the node and
 * locked recalculation. It carries description, paragraph, comment and attachment text, an
 * evaluation method, one requirement text for each point level from 5 down to 0, a responsible
 * person and an attachment list.
 */
using Newtonsoft.Json;

namespace DrabeTia.Core.Models.Old
{
    public class PTFunctionalDemand : IPTObjectBase
    {
        public EPtTypes Type => EPtTypes.FunctionalDemand;
        public bool Mandatory { get => false; }
        public string MetaInfo { get; set; }
        /// <summary>
        /// Unlike PTDemand, the weight lives on this node and can be set directly.
        /// </summary>
        public double Weight { get; set; }
        public EWeightRecalculation WeightRecalculation
        {
            get => EWeightRecalculation.Locked;
            set
            {
            }
        }
        public string DetailedDescription { get; set; }
        public string Paragraph { get; set; }
        public string CommentDescription { get; set; }
        public string AttachmentDescription { get; set; }
        public string EvalMethod { get; set; }
        /// <summary>
        /// Six levels in all, one text for each whole score from 5 down to 0.
        /// </summary>
        public string RequirementFor5Points { get; set; }
        public string RequirementFor4Points { get; set; }
        public string RequirementFor3Points { get; set; }
        public string RequirementFor2Points { get; set; }
        public string RequirementFor1Point { get; set; }
        public string RequirementFor0Points { get; set; }
        public string PersonResponsible { get; set; }
        public PTList<PTAttachment> Attachments { get; } = new PTList<PTAttachment>(EPtTypes.AttachmentList);
    }
}
