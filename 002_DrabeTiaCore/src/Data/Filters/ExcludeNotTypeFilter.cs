/*
 * Excludes anything that is not a T, null included; T instances abstain.
 */
namespace DrabeTia.Core.Data.Filters;

public class ExcludeNotTypeFilter<T> : Filter
{
    public override bool? ShouldInclude(in object anObject)
    {
        return anObject is T
            ? null
            : false;
    }
}
