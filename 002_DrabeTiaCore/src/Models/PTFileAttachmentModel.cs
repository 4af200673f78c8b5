/*
 * Describes a file attachment as an IPTModelBase item. It keeps the file path, optionally the
 * contents as Base64 text, and checksum strings for the raw and encoded data.
 */
using DrabeTia.Core.Interfaces;
using System.Collections.Generic;

namespace DrabeTia.Core.Models
{
    public class PTFileAttachmentModel : IPTModelBase
    {
        public EPTTypes Type => EPTTypes.Attachment;
        public int PTUniqueID { get; }
        public string Title { get; set; }
        public bool IsApplicable { get; set; } = false;
        public bool IsPartOfRFQ { get; set; } = true;
        /// <summary>
        /// Weight, WeightType, WeightIsLocked and IsMandatory have no setters, so they stay at
        /// their defaults: 0, the enum's zero value and false.
        /// </summary>
        public double Weight { get; }
        public EWeightType WeightType { get; }
        public bool WeightIsLocked { get; }
        public bool IsMandatory { get; }
        public string FilePath { get; set; }
        public bool IsInternal { get; set; }
        public string OriginalDataChecksum { get; set; }
        public string FileDataBase64 { get; set; }
        public string Base64DataChecksum { get; set; }
        public List<IMetaInfo> MetaInfo { get; } = new List<IMetaInfo>();


        internal PTFileAttachmentModel(int id)
        {
            PTUniqueID = id;
        }
    }
}
