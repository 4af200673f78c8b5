/*
 * Read-only view of soft-delete timestamps and flag; it does not extend ISoftDelete.
 */
namespace DrabeTia.Core.Interfaces;

public interface IGetSoftDelete
{
    public DateTime CreatedOn { get; }
    public DateTime ModifiedOn { get; }
    public bool IsDeleted { get; }
}
