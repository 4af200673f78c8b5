/*
 * Excludes every instance of T; all other objects, null included, abstain.
 */
namespace DrabeTia.Core.Data.Filters;

public class ExcludeTypeFilter<T> : Filter
{
    public override bool? ShouldInclude(in object anObject)
    {
        return anObject is T
            ? false
            : null;
    }
}
