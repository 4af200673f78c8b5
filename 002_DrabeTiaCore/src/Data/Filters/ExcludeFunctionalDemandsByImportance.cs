/*
 * Excludes functional demand view models whose Importance equals the string given at construction,
 * compared with Equals. Non-matching demands and objects of any other type return null. For
 * example, an item whose Importance equals the stored string returns false and is dropped.
 */
namespace DrabeTia.Core.Data.Filters;

using Models;

public class ExcludeFunctionalDemandsByImportance : Filter
{
    private LocString _importanceLocString;

    public ExcludeFunctionalDemandsByImportance(LocString anImportanceLocString)
    {
        _importanceLocString = anImportanceLocString;
    }

    public override bool? ShouldInclude(in object anObject)
    {
        ViewModels.PTViewModels.PTFunctionalDemandViewModel? item = anObject as ViewModels.PTViewModels.PTFunctionalDemandViewModel;

        if (item != null && item.Importance.Equals(_importanceLocString))
        {
            return false;
        }

        return null;
    }
}
