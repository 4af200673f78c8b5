/*
 * Declares the handler signature for events carrying RemoveFileEventArgs.
 */
namespace DrabeTia.Wpf.UserControls.Common
{
    public delegate void RemoveFileEventHandler(
        object                aSender,
        RemoveFileEventArgs someArgs);
}
