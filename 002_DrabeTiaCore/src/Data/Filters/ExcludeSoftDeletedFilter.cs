/*
 * Excludes objects implementing IGetSoftDelete whose IsDeleted is true; every other object, null
 * included, gets null.
 */
using DrabeTia.Core.Interfaces;

namespace DrabeTia.Core.Data.Filters;

public class ExcludeSoftDeletedFilter : Filter
{
    public override bool? ShouldInclude(in object anObject)
    {
        return anObject is IGetSoftDelete { IsDeleted: true }
            ? false
            : null;
    }
}
