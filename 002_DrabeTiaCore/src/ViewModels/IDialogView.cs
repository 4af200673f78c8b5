namespace DrabeTia.Core.ViewModels
{
    /// <summary>
    /// Marks a view that shows a dialog view model.
    /// </summary>
    public interface IDialogView
    {
    }
}
