/*
 * Enum telling whether a file dialog opens or saves a file.
 */
namespace DrabeTia.Core.ViewModels.Forms.Fields
{
    public enum FileDialogType { Open, Save }
}
