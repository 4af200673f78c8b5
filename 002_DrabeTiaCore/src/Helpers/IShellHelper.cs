/*
 * Opens URLs either through a bindable ICommand or by a direct call.
 */
using System.Windows.Input;

namespace DrabeTia.Core.Helpers;

public interface IShellHelper
{
    ICommand NavigateToUrlCommand { get; }
    void NavigateToUrl(Uri aUrl);
}
