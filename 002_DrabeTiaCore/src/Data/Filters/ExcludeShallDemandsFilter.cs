/*
 * Excludes demand view models marked IsMandatory. Non-mandatory demands and all other objects
 * return null, so later filters decide.
 */
namespace DrabeTia.Core.Data.Filters;

public class ExcludeShallDemandsFilter : Filter
{
    public override bool? ShouldInclude(in object anObject)
    {
        ViewModels.PTViewModels.PTDemandViewModel? item = anObject as ViewModels.PTViewModels.PTDemandViewModel;

        if (item != null && item.IsMandatory)
        {
            return false;
        }

        return null;
    }
}
