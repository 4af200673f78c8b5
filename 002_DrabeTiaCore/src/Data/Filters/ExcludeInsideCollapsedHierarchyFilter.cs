/*
 * Excludes objects that IExpandableItem<T>.IsInsideCollapsedHierarchy reports as lying inside a
 * hierarchy collapsed for the given flag. An object that is not a ViewModelBase reaches that check
 * as null.
 */
namespace DrabeTia.Core.Data.Filters;

using System;
using Interfaces;
using ViewModels;

public class ExcludeInsideCollapsedHierarchyFilter<T> : Filter where T : Enum
{
    private readonly T _flag;

    public ExcludeInsideCollapsedHierarchyFilter(T aFlag)
    {
        _flag = aFlag;
    }

    public override bool? ShouldInclude(in object anObject)
    {
        return IExpandableItem<T>.IsInsideCollapsedHierarchy(anObject as ViewModelBase, _flag)
            ? false
            : null;
    }
}
