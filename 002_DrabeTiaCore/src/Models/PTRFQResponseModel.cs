/*
 * One company's response to an RFQ item, holding comments, attachments, notes, compliance indexes,
 * applicability, an evaluation flag and meta info. Its scoring properties are fixed at weight 1,
 * an internally set weight type, locked and not mandatory. Type is virtual so that subclasses can
 * report their own kind. Both ids come from the internal constructor and cannot be changed from
 * outside afterwards.
 */
using Newtonsoft.Json;
using DrabeTia.Core.Interfaces;
using DrabeTia.Core.Localization;
using System;
using System.Collections.Generic;

namespace DrabeTia.Core.Models
{
    public class PTRFQResponseModel 
        : IPTModelBase
    {
        /// <summary>
        /// Fixed at false for every response.
        /// </summary>
        public bool IsPartOfRFQ => false;
        public int RevisionNumber { get; set; }
        public int CompanyId { get; private set; }
        public string Comment { get; set; }
        public string ResponseToComment { get; set; }
        public List<PTFileAttachmentModel> FileAttachments { get; set; }
        public string ResponseToAttachment { get; set; }
        public string PublicResponseToDemand { get; set; }
        public string InternalNotes { get; set; }
        public bool IsEvaluationDone { get; set; }

        public virtual EPTTypes Type => EPTTypes.RFQResponse;

        /// <summary>
        /// Unique ID for use in stuff like ProcurementItemsDataGrid
        /// </summary>
        public int PTUniqueID { get; }

        public string Title { get; set; }

        /// <summary>
        /// XX-Scoring logic. How much the value of this response is worth.
        /// </summary>
        public double Weight => 1.0;
        /// <summary>
        /// XX-Scoring logic.
        /// </summary>
        public EWeightType WeightType => EWeightType.InternallySet;
        /// <summary>
        /// XX-Scoring logic.
        /// </summary>
        public bool WeightIsLocked => true;
        /// <summary>
        /// XX-Scoring logic.
        /// </summary>
        public bool IsMandatory => false;

        public DateTime CreatedOn { get; set; } = DateTime.UtcNow;
        /// <summary>
        /// Both compliance indexes start at -1, outside any list position, until a choice is
        /// stored.
        /// </summary>
        public int ComplianceIndex { get; set; } = -1;
        public int SupplierBidComplianceIndex { get; set; } = -1;
        public bool IsApplicable { get; set; } = true;
        /// <summary>
        /// Created empty and get-only, so meta entries are added to this list, never swapped for
        /// another list.
        /// </summary>
        public List<IMetaInfo> MetaInfo { get; } = new List<IMetaInfo>();


        /// <summary>
        /// The caller supplies both ids; PTUniqueID is get-only and CompanyId has a private setter,
        /// so neither changes after construction.
        /// </summary>
        internal PTRFQResponseModel(int anId, int aCompanyId)
        {
            CompanyId = aCompanyId;
            PTUniqueID = anId;
        }
    }
}
