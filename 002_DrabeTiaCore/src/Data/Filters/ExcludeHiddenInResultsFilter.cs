/*
 * Excludes any object whose ShouldShowInResults property, resolved dynamically at runtime, is
 * false; otherwise it abstains.
 */
namespace DrabeTia.Core.Data.Filters;

public class ExcludeHiddenInResultsFilter : Filter
{
    public override bool? ShouldInclude(in object anObject)
    {
        return ((dynamic)anObject).ShouldShowInResults == false
            ? false
            : null;
    }
}
