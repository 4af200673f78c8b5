/*
 * Soft-deletable metadata entry identified by a settable MetaName.
 */
namespace DrabeTia.Core.Interfaces;

public interface IMetaInfo : ISoftDelete
{
    string MetaName { get; set; }    
}
