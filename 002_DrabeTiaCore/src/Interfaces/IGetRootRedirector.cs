/*
 * Returns the root through a method rather than a property.
 */
using DrabeTia.Core.Models;
using DrabeTia.Core.ViewModels;

namespace DrabeTia.Core.Interfaces;

public interface IGetRootRedirector
{
    IRoot GetRoot();
}
