/*
 * Exposes the root as a read-only property.
 */
namespace DrabeTia.Core.Interfaces;

public interface IGetRoot
{
    IRoot Root { get; }
}
