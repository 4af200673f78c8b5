/*
 * Named meta-info entry that inherits a soft-delete flag and timestamps from SoftDeleteBase.
 */
namespace DrabeTia.Core.Models.MetaInfo
{
    public class MetaInfoBase : SoftDeleteBase, Interfaces.IMetaInfo
    {
        public string MetaName { get; set; }
    }
}
