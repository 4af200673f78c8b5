/*
 * Creation and modification times plus a deleted flag, all settable.
 */
namespace DrabeTia.Core.Interfaces;

public interface ISoftDelete
{
    public DateTime CreatedOn { get; set; }
    public DateTime ModifiedOn { get; set; }
    public bool IsDeleted { get; set; }    
}
