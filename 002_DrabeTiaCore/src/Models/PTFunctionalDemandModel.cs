/*
 * Holds one functional demand item in the model tree, implementing IPTModelBase with its type
 * fixed to FunctionalDemand and its weight never locked. Instances can be created only inside the
 * assembly, through the internal constructor that takes the unique ID. All other fields are
 * settable afterwards, while the attachment, requirement-level and meta-info lists start empty and
 * are filled in place. RFQ responses and snapshots are attached only from inside the assembly or
 * by Newtonsoft JSON deserialization, which the JsonProperty attributes allow despite the internal
 * setters.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using DrabeTia.Core.Interfaces;

namespace DrabeTia.Core.Models
{
    public class PTFunctionalDemandModel : IPTModelBase
    {
        #region IPTModelBase implementation
        public EPTTypes            Type         => EPTTypes.FunctionalDemand;
        public int                 PTUniqueID   { get; internal set; }
        public bool                WeightIsLocked => false;
        public bool                IsMandatory      { get; set; }
        public string              Title            { get; set; }
        public string              DetailedDescription    { get; set; }
        public string              Paragraph    { get; set; }
        public int                 ParagraphID  { get; set; }
        public string              CommentDescription         { get; set; }
        public bool                CommentIsMandatory { get; set; }
        public string              AttachmentDescription      { get; set; }
        public bool                AttachmentIsMandatory { get; set; }
        /// <summary>
        /// The list is get-only and created here, so it is never null, and callers add or remove
        /// items instead of replacing it.
        /// </summary>
        public List<PTFileAttachmentModel>   Attachments         { get; } = new List<PTFileAttachmentModel>();
        public List<RequirementLevel>        RequirementLevels    { get; } = new List<RequirementLevel>();
        public string              EvalMethod       { get; set; }
        public double                     Weight             { get; set; }
        public EWeightType               WeightType         { get; set; }
        public PTContactModel             PersonResponsible  { get; set; }
        /// <summary>
        /// The time is stamped in UTC when the object is constructed, not when it is stored, and a
        /// later set overrides it.
        /// </summary>
        public DateTime                     CreatedOn          { get; set; } = DateTime.UtcNow;
        public bool                         IsPartOfRFQ        { get; set; } = true;
        public bool                         IsApplicable       { get; set; } = true;
        public List<IMetaInfo>              MetaInfo           { get; } = new List<IMetaInfo>();
        #endregion
        
        [JsonProperty]
        public PTRFQResponseListModel RFQResponses      { get; internal set; }
        [JsonProperty]
        public PTFunctionalDemandSnapshotsListModel Snapshots { get; internal set; }
        public string Section { get; set; }
        internal PTFunctionalDemandModel(int id)
        {
            PTUniqueID = id;
        }
    }
}
