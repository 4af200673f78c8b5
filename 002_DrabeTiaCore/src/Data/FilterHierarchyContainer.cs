/*
 * Pairs a settable title with an observable list of filter toggle view models that is created once
 * and never replaced.
 */
namespace DrabeTia.Core.Data;

using Core.Models;
using DrabeTia.Core.ViewModels.PTViewModels;

public sealed class FilterHierarchyContainer
{
    public LocString Title { get; set; }

    public PTObservableCollection<PTFilterToggleViewModel> Items { get; } = new PTObservableCollection<PTFilterToggleViewModel>();
}
