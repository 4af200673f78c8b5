/*
 * Excludes any object whose dynamically resolved IsApplicable property is false; all others get
 * null.
 */
namespace DrabeTia.Core.Data.Filters;

public class ExcludeNonApplicableFilter : Filter
{
    public override bool? ShouldInclude(in object anObject)
    {
        return ((dynamic)anObject).IsApplicable == false
            ? false
            : null;
    }
}
