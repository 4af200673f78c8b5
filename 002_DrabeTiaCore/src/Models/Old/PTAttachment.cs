/*
 * Legacy attachment node storing file data as Base64 text, together with its filename and two
 * checksum strings.
 */
namespace DrabeTia.Core.Models.Old
{
    public class PTAttachment : IPTObjectBase
    {
        public EPtTypes Type => EPtTypes.Attachment;
        public bool Mandatory { get => false; }
        /// <summary>
        /// Always reads 0, and the setter discards any value, so assigning through the interface
        /// has no effect.
        /// </summary>
        public double Weight
        {
            get => 0;
            set
            {
            }
        }
        /// <summary>
        /// Fixed at Locked; writes are ignored just like writes to Weight.
        /// </summary>
        public EWeightRecalculation WeightRecalculation
        {
            get => EWeightRecalculation.Locked;
            set
            {
            }
        }
        public string MetaInfo { get; set; }
        public string FileDataBase64 { get; set; }
        public string Filename { get; set; }
        public string OriginalDataChecksum { get; set; }
        public string Base64DataChecksum { get; set; }
    }
}
