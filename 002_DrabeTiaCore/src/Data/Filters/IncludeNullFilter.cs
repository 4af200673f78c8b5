/*
 * Forces null items to be included, ending the chain there; any other object abstains.
 */
namespace DrabeTia.Core.Data.Filters;

public class IncludeNullFilter : Filter
{
    public override bool? ShouldInclude(in object anObject)
    {
        return anObject == null
            ? true
            : null;
    }
}
