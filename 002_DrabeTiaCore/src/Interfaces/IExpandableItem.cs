/*
 * Items carry an expanded state per flag of the enum T. The static helpers apply or query that
 * state across a view-model tree, downward through IEnumerable children and upward through
 * ViewModelBase.Parent.
 */
using DrabeTia.Core.Data;
using DrabeTia.Core.ViewModels;

using System.Collections;

namespace DrabeTia.Core.Interfaces
{
    public interface IExpandableItem<T> where T : System.Enum
    {
        Flags<T> ExpandedFlags { get; }

        bool IsExpanded(T aFlag);
        void SetExpanded(T aFlag, bool aState);

        static void SetExpandedStateRecursive(object anObject, bool anExpandedState, T aFlag, bool shouldAlterDescendants = true, bool shouldAlterAncestors = false)
        {
            if (anObject is null)
            {
                return;
            }

            if (anObject is IExpandableItem<T> asExpandableItem)
            {
                asExpandableItem.SetExpanded(aFlag, anExpandedState);
            }

            // Children are visited with shouldAlterAncestors off, so each one does not climb back
            // up the chain. Non-expandable containers are still walked.
            if (shouldAlterDescendants && anObject is IEnumerable asEnumerable)
            {
                foreach (object item in asEnumerable)
                {
                    SetExpandedStateRecursive(item, anExpandedState, aFlag, shouldAlterDescendants, shouldAlterAncestors: false);
                }
            }

            // Climbs one parent at a time with descendants off, so siblings stay untouched. It
            // stops at the first parent that is not an IExpandableItem<T>.
            if (shouldAlterAncestors && anObject is ViewModelBase viewModel && viewModel.Parent is IExpandableItem<T>)
            {
                SetExpandedStateRecursive(viewModel.Parent, anExpandedState, aFlag, shouldAlterDescendants: false, shouldAlterAncestors: shouldAlterAncestors);
            }
        }
        /// <summary>
        /// True when any ancestor is collapsed for aFlag. The item itself is not checked, and
        /// ancestors that are not expandable count as expanded and are passed through.
        /// </summary>
        static bool IsInsideCollapsedHierarchy(ViewModelBase aViewModel, T aFlag)
        {
            ViewModelBase? parent = aViewModel.Parent;
            if (parent != null)
            {
                object parentObject = parent;
                if (IsObjectCollapsed(in parentObject, aFlag)) return true;
                if (IsInsideCollapsedHierarchy(parent, aFlag)) return true;
            }

            return false;
        }

        static bool IsObjectCollapsed(in object anObject, T aFlag) => !IsObjectExpanded(in anObject, aFlag);
        static bool IsObjectExpanded(in object anObject, T aFlag) => anObject is not IExpandableItem<T> asExpandableItem || asExpandableItem.IsExpanded(aFlag);
    }
}
