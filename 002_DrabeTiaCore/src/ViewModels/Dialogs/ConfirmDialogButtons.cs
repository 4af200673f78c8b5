/*
 * Enum choosing which pair of buttons a confirm dialog shows.
 */
namespace DrabeTia.Core.ViewModels.Dialogs
{
    public enum ConfirmDialogButtons { YesNo, OkCancel }
}
