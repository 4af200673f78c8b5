/*
 * Base for project-tree containers that remember, per kind of flag, whether they are expanded. The
 * state lives in one Flags set. Single-node changes go through SetExpanded or the toggle command.
 * The branch commands and ExpandAll/CollapseAll pass this node to the interface's static
 * SetExpandedStateRecursive, which applies the change branch-wide.
 */
using DrabeTia.Core.Data;
using DrabeTia.Core.Interfaces;
using DrabeTia.Core.Models;
using DrabeTia.Core.MVVM;
using System;
using System.Windows.Input;

namespace DrabeTia.Core.ViewModels.PTViewModels
{
    public abstract class PTExpandableContainerViewModel : PTContainerViewModel, IExpandableItem<ProjectHierarchyExpandedFlags>
    {
        private Flags<ProjectHierarchyExpandedFlags> _expandedFlags = new Flags<ProjectHierarchyExpandedFlags>();

        public ICommand ToggleExpandedState
        { get; }
        public ICommand ExpandBranchCommand
        { get; }
        public ICommand CollapseBranchCommand
        { get; }

        public Flags<ProjectHierarchyExpandedFlags> ExpandedFlags
        {
            get { return _expandedFlags; }
        }

        public PTExpandableContainerViewModel() : base(null)
        {
            ToggleExpandedState = new RelayCommand<ProjectHierarchyExpandedFlags>(ToggleExpandedStateAction);
            ExpandBranchCommand = new RelayCommand<ProjectHierarchyExpandedFlags>(ExpandBranchAction);
            CollapseBranchCommand = new RelayCommand<ProjectHierarchyExpandedFlags>(CollapseBranchAction);
        }

        public virtual bool IsExpanded(ProjectHierarchyExpandedFlags aFlag)
        {
            return _expandedFlags.IsSet(aFlag);
        }

        public void SetExpanded(ProjectHierarchyExpandedFlags aFlag, bool aState)
        {
            // Notifies only on a real change, so re-applying the current state is silent. The
            // toggle action below always notifies, because toggling always changes the flag.
            if (_expandedFlags.IsSet(aFlag) != aState)
            {
                _expandedFlags.Set(aFlag, aState);
                NotifyPropertyChanged(nameof(ExpandedFlags));
            }
        }

        public void ExpandAll(ProjectHierarchyExpandedFlags aFlag)
        {
            // Makes the same call as ExpandBranchAction; this public method lets code outside the
            // command bindings apply the branch-wide change.
            IExpandableItem<ProjectHierarchyExpandedFlags>.SetExpandedStateRecursive(this, true, aFlag, true, false);
        }
        public void CollapseAll(ProjectHierarchyExpandedFlags aFlag)
        {
            IExpandableItem<ProjectHierarchyExpandedFlags>.SetExpandedStateRecursive(this, false, aFlag, true, false);
        }

        private void ToggleExpandedStateAction(ProjectHierarchyExpandedFlags aFlag)
        {
            _expandedFlags.Toggle(aFlag);
            NotifyPropertyChanged(nameof(ExpandedFlags));
        }
        private void ExpandBranchAction(ProjectHierarchyExpandedFlags aFlag)
        {
            IExpandableItem<ProjectHierarchyExpandedFlags>.SetExpandedStateRecursive(this, true, aFlag, true, false);
        }
        private void CollapseBranchAction(ProjectHierarchyExpandedFlags aFlag)
        {
            IExpandableItem<ProjectHierarchyExpandedFlags>.SetExpandedStateRecursive(this, false, aFlag, true, false);
        }
    }
}
