/*
 * Keeps only objects that are instances of at least one listed type. A match returns null so later
 * filters can still decide. No match returns false, and so does an empty type list.
 */
namespace DrabeTia.Core.Data.Filters;

using System;

public class ExcludeNotAnyTypeFilter : Filter
{
    private readonly Type[] _types;

    public ExcludeNotAnyTypeFilter(params Type[] someTypes)
    {
        _types = someTypes;
    }

    public override bool? ShouldInclude(in object anObject)
    {
        foreach (Type type in _types)
        {
            if (type.IsInstanceOfType(anObject))
            {
                return null;
            }
        }

        return false;
    }
}
