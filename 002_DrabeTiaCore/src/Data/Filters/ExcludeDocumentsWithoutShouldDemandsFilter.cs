/*
 * Excludes text document view models that have zero should-demands. Documents with any
 * should-demands, and all other objects, get null and defer the decision.
 */
namespace DrabeTia.Core.Data.Filters;

public class ExcludeDocumentsWithoutShouldDemandsFilter : Filter
{
    public override bool? ShouldInclude(in object anObject)
    {
        ViewModels.PTViewModels.PTTextDocumentViewModel? item = anObject as ViewModels.PTViewModels.PTTextDocumentViewModel;

        if (item != null && item.NumShouldDemands == 0)
        {
            return false;
        }

        return null;
    }
}
