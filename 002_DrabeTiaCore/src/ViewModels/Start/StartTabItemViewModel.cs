using DrabeTia.Core.Models;

namespace DrabeTia.Core.ViewModels.Start;

/// <summary>
/// ViewModel for a top-level navigation tab item
/// </summary>
public sealed class StartTabItemViewModel : LocalizedViewModel
{
    /// <summary>
    /// Unique programmatic name for the nav tab
    /// </summary>
    public string Name { get; set; }

    /// <summary>
    /// Icon to be displayed
    /// </summary>
    public string Icon { get; set; }

    /// <summary>
    /// Localized text
    /// </summary>
    public LocString Header { get; set; }

    /// <summary>
    /// Null until content is assigned; the tab's content has no parent link before that.
    /// </summary>
    private ViewModelBase _viewModel = null;

    /// <summary>
    /// ViewModel with content relevant for this header / view
    /// </summary>
    public ViewModelBase ViewModel
    {
        get => _viewModel;
        // The callback detaches the replaced view model and attaches the new one, so only the
        // current content has this tab as Parent; passing null just detaches.
        set => SetProperty(ref _viewModel, value, (anOldValue, aNewValue) =>
        {
            if (anOldValue != null)
                anOldValue.Parent = null;
            if (aNewValue != null)
                aNewValue.Parent = this;
        });
    }
}
