using Newtonsoft.Json;
using DrabeTia.Core.Interfaces;
using System;
using System.Collections.Generic;

namespace DrabeTia.Core.Models
{
    /// <summary>
    /// A single demand read from a demand document. IsMandatory and Weight read through
    /// DemandAndComplianceType, so it must be assigned before either is read, or a
    /// NullReferenceException follows. Demands sharing one type instance also share its weight, so
    /// changing that weight changes all of them. WeightType is always Automatic and WeightIsLocked
    /// always true, because weighting is controlled at the type level and not per demand.
    /// </summary>
    public class PTDemandModel : IPTModelBase
    {
        #region Properties

        /// <summary>
        /// The type of this model as an <see cref="EPTTypes"/> value.
        /// </summary>
        public EPTTypes Type => EPTTypes.Demand;

        /// <summary>
        /// Internally set identification field. This should be able to jump back and forth
        /// and always land at the proper index after a sort or something. In other words,
        /// consider this a known index to easier adjust and connect models without using
        /// IndexOf. In other situations, like when filtering, you shouldn't even alter or use this.
        /// </summary>
        public int PTUniqueID { get; }

        /// <summary>
        /// The title of this <see cref="PTDemandModel"/>. Typically set as skeleton empty or with
        /// a loose reference to the paragraph where this demand was fetched from.
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// Specific field to store everything related to functional demands.
        /// </summary>
        public PTDemandAndComplianceType DemandAndComplianceType { get; set; }

        /// <summary>
        /// Whether this model, belonging to this <see cref="DemandAndComplianceType"/> is either
        /// soft or hard required to have given in an answer.
        /// </summary>
        public bool IsMandatory => DemandAndComplianceType.IsMandatory;

        /// <summary>
        /// In-depth description of this model for folk's to read.
        /// </summary>
        public string DetailedDescription { get; set; }

        /// <summary>
        /// A paragraph reference to where this model was acquired from.
        /// </summary>
        public string Paragraph { get; set; }

        /// <summary>
        /// Integral ID as specified in the syntax of the word document.
        /// </summary>
        public int ParagraphID { get; set; }

        /// <summary>
        /// A description of what the Comment column/section is about.
        /// </summary>
        public string CommentDescription { get; set; }

        /// <summary>
        /// Whether it is mandatory to fill in the comment field.
        /// </summary>
        public bool CommentIsMandatory { get; set; }

        /// <summary>
        /// A description of what the Attachment column/section is about.
        /// </summary>
        public string AttachmentDescription { get; set; }

        /// <summary>
        /// Whether it is mandatory to attach something that the bidders expected
        /// to be included if they want to participate in the tender process.
        /// </summary>
        public bool AttachmentIsMandatory { get; set; }

        /// <summary>
        /// The weight/importance of this Demand in the procurement process.
        /// </summary>
        public double Weight => DemandAndComplianceType.Weight; // Imported weight for functional demands

        /// <summary>
        /// Defines how the weight of this model was set. Uses <see cref="EWeightType.Automatic"/> since
        /// it is bound to the <see cref="DemandAndComplianceType"/>.
        /// </summary>
        public EWeightType WeightType => EWeightType.Automatic; //Imported weight for functional demands

        /// <summary>
        /// Defines whether this model should be locked for weighting changes within each category.
        /// Returns true since the weighting is bound to the <see cref="DemandAndComplianceType"/>.
        /// </summary>
        public bool WeightIsLocked => true;

        /// <summary>
        /// The answers/comments/etc to requirements.
        /// </summary>
        public PTRFQResponseListModel RFQResponses { get; set; }

        /// <summary>
        /// Snapshots if you've altered other models/answers and want to keep track of multiple scores.
        /// </summary>
        [JsonProperty]
        public PTDemandSnapshotsListModel Snapshots { get; internal set; }
        #endregion

        /// <summary>
        /// Experimental section field. Should claim all the header names, and then one script part
        /// to analyze and split them in another project, calling the methods and such.
        /// </summary>
        public string Section { get; set; }

        /// <summary>
        /// Who is responsible/owns these questions/topics?
        /// </summary>
        public PTContactModel PersonResponsible { get; set; }
        /// <summary>
        /// Stored in UTC. Convert to local time before display.
        /// </summary>
        public DateTime CreatedOn { get; set; } = DateTime.UtcNow;
        /// <summary>
        /// New demands start applicable and part of the RFQ.
        /// </summary>
        public bool IsApplicable { get; set; } = true;
        public bool IsPartOfRFQ { get; set; } = true;
        /// <summary>
        /// Unlike MetaInfo this list has a setter, so it can be replaced as a whole. Code keeping a
        /// reference to the old list will not see later additions.
        /// </summary>
        public List<PTFileAttachmentModel> AttachmentsToTenders { get; set; } = new List<PTFileAttachmentModel>();
        /// <summary>
        /// Get-only and created inline, so entries are always added in place.
        /// </summary>
        public List<IMetaInfo> MetaInfo { get; } = new List<IMetaInfo>();

        /// <summary>
        /// Created only inside the framework assembly. The id cannot change later because
        /// PTUniqueID has no setter.
        /// </summary>
        internal PTDemandModel(int id)
        {
            PTUniqueID = id;
        }
    }
}
