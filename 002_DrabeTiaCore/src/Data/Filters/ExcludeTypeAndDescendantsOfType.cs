/*
 * Excludes every T instance and every view model that has an ancestor of type T. The direct type
 * test runs first, so it also covers objects that are not a ViewModelBase.
 */
namespace DrabeTia.Core.Data.Filters;

using ViewModels;

public class ExcludeTypeAndDescendantsOfType<T> : Filter where T:class
{
    public override bool? ShouldInclude(in object anObject)
    {
        if (anObject is T)
        {
            return false;
        }

        ViewModelBase? item = anObject as ViewModelBase;

        if (item != null && item.FindAncestor<T>() != null)
        {
            return false;
        }

        return null;
    }
}
