/*
 * Write-only Root: holders receive the root but cannot return it through this interface.
 */
namespace DrabeTia.Core.Interfaces;

public interface ISetRoot
{
    IRoot Root { set; }
}
