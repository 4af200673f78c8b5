using Newtonsoft.Json;
using DrabeTia.Core.Interfaces;
using System;
using System.Collections.Generic;

namespace DrabeTia.Core.Models
{
    /// <summary>
    /// Singleton Model for storing company info related data in a project.
    /// </summary>
    public class PTCompanyInfoModel : IPTModelBase
    {
        /// <summary>
        /// The name of the company
        /// </summary>
        public string CompanyName { get; set; }

        /// <summary>
        /// An optional short name of the company, preferred over <see cref="CompanyName"/> as <see cref="Title"/>.
        /// </summary>
        public string CompanyNickname { get; set; }

        /// <summary>
        /// The type of this model as an <see cref="EPTTypes"/> value.
        /// </summary>
        public EPTTypes Type => EPTTypes.CompanyInfo;

        /// <summary>
        /// Settable only inside the framework assembly. The internal constructor is the usual
        /// source.
        /// </summary>
        public int PTUniqueID { get; internal set; }

        /// <summary>
        /// The <see cref="PTCompanyInfoModel"/>'s title delegated to the <see cref="CompanyNickname"/> if not empty else the <see cref="CompanyName"/>
        /// </summary>
        [JsonIgnore]
        public string Title
        {
            // A nickname that is null, empty or only whitespace falls back to CompanyName, which
            // may itself be null.
            get
            {
                // Prefer CompanyNickname over CompanyName
                if (!string.IsNullOrWhiteSpace(CompanyNickname))
                {
                    return CompanyNickname;
                }

                // Fall back to CompanyName if we don't have any CompanyNickname.
                return CompanyName;
            }
        }

        /// <summary>
        /// The weight of this model, fixed as an unclamped double set to <see cref="PTConstants.DefaultMaxWeight"/>.
        /// </summary>
        [JsonIgnore]
        public double Weight => PTConstants.DefaultMaxWeight;

        /// <summary>
        /// The type of weight for this model as an <see cref="EWeightType"/> value, set as
        /// <see cref="EWeightType.InternallySet"/>.
        /// </summary>
        [JsonIgnore]
        public EWeightType WeightType => EWeightType.InternallySet;

        /// <summary>
        /// Whether the <see cref="Weight"/> of this model is locked.
        /// </summary>
        [JsonIgnore]
        public bool WeightIsLocked => true;

        /// <summary>
        /// The list of Business Identification Numbers.
        /// </summary>
        public List<PTOrgNumModel> BusinessIDs { get; } = new List<PTOrgNumModel>();

        /// <summary>
        /// New companies start applicable, part of the RFQ and shown in results.
        /// </summary>
        public bool IsApplicable { get; set; } = true;
        public bool IsPartOfRFQ { get; set; } = true;

        /// <summary>
        /// This is not relevant for internally set models, why such a value will
        /// always return false.
        /// </summary>
        public bool IsMandatory { get; }

        /// <summary>
        /// Used to store additional info that we have decided don't deserve having their
        /// own spots i.e. in the JSON. Should ideally be a read-only string shown in the
        /// heading of any kind of report where needed.
        /// </summary>
        public string AdditionalInfo { get; set; }

        /// <summary>
        /// Stored in UTC. Convert to local time before display. Deserialized data replaces this
        /// default when the value is present.
        /// </summary>
        public DateTime CreatedOn { get; set; } = DateTime.UtcNow;
        /// <summary>
        /// These lists are get-only and created inline. Callers and deserialization fill them in
        /// place and never replace them, so references held elsewhere stay valid.
        /// </summary>
        public List<IMetaInfo> MetaInfo { get; } = new List<IMetaInfo>();
        public List<PTSupplierContactModel> SupplierContact { get; } = new List<PTSupplierContactModel>();
        public List<PTFileAttachmentModel> ImportedTenders { get; } = new List<PTFileAttachmentModel>();

        /// <summary>
        /// Special field for keeping track of results. Allows the user
        /// to keep track of earlier raw and validated etc scores per company
        /// for each time a calculation has been made.
        /// </summary>
        public PTCompanyScore Scores { get; set; } = new PTCompanyScore();

        /// <summary>
        /// Results filtering reads this flag. It does not remove the company or its scores.
        /// </summary>
        public bool ShouldShowInResults { get; set; } = true;

        /// <summary>
        /// Instances are created inside the framework assembly, which hands out the id.
        /// </summary>
        internal PTCompanyInfoModel(int id)
        {
            PTUniqueID = id;
        }
    }
}
