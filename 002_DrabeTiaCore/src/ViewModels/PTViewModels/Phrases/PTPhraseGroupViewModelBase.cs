/*
 * Presents a phrase group model as an expandable container of phrase viewmodels. The constructor
 * keeps the model and creates the three expansion commands. It then subscribes to Items changes
 * before InitializeItems fills Items from the model's ListData, so every initial child also passes
 * through OnItemsCollectionChanged. Nested groups build their own children in their constructors,
 * so one construction mirrors the whole subtree. AddChildNode keeps ListData and Items in step,
 * and the expansion members read and write ExpandedFlags, notifying only under that property name.
 */
using DrabeTia.Core.Data;
using DrabeTia.Core.Helpers;
using DrabeTia.Core.Interfaces;
using DrabeTia.Core.Models;
using DrabeTia.Core.MVVM;
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Windows.Input;

namespace DrabeTia.Core.ViewModels.PTViewModels.Phrases
{
	public abstract class PTPhraseGroupViewModelBase : PTPhraseViewModelBase, IPTContainer<PTPhraseViewModelBase>, IExpandableItem<PhraseHierarchyExpandedFlags>
	{
		/// <summary>
		/// The model whose ListData mirrors Items; AddChildNode writes to both.
		/// </summary>
		private PTPhraseGroupModelBase<PTPhraseModelBase> _phraseGroupModel;

		/// <summary>
		/// Expansion state per PhraseHierarchyExpandedFlags value; IsExpanded, SetExpanded and the
		/// toggle command all go through it.
		/// </summary>
		public Flags<PhraseHierarchyExpandedFlags> ExpandedFlags { get; } = new Flags<PhraseHierarchyExpandedFlags>();
		public PTObservableCollection<PTPhraseViewModelBase> Items { get; } = new PTObservableCollection<PTPhraseViewModelBase>();

		public ICommand ToggleExpandedState { get; }
		public ICommand ExpandBranchCommand { get; }
		public ICommand CollapseBranchCommand { get; }

		#region Construction

		protected PTPhraseGroupViewModelBase(PTPhraseGroupModelBase<PTPhraseModelBase> aPhraseGroup)
			: base(aPhraseGroup)
		{
			_phraseGroupModel = aPhraseGroup;

			// Each command receives the flag to act on as its command parameter.
			ToggleExpandedState = new RelayCommand<PhraseHierarchyExpandedFlags>(ToggleExpandedStateAction);
			ExpandBranchCommand = new RelayCommand<PhraseHierarchyExpandedFlags>(ExpandBranchAction);
			CollapseBranchCommand = new RelayCommand<PhraseHierarchyExpandedFlags>(CollapseBranchAction);

			// Subscribed before InitializeItems so the children added there raise the handler too,
			// each one invalidating the save state.
			CollectionChangedEventManager.AddHandler(Items, OnItemsCollectionChanged);
			// Adds straight to Items rather than through AddChildNode, because the models are
			// already in ListData and would otherwise be listed twice.
			InitializeItems();
		}


		#endregion

		#region Extended actions

		/// <inheritdoc />
		public IEnumerator GetEnumerator() => Items.GetEnumerator();

		/// <inheritdoc />
		public void AddChildNode(PTPhraseViewModelBase aChildNode)
		{
			// Model first, then Items, so the model already holds the child when the
			// collection-changed handler runs; adding the same node twice lists it twice in both.
			_phraseGroupModel.ListData.Add(aChildNode.GetDataModel());
			Items.Add(aChildNode);
		}

		#endregion

		#region IExpandableItem

		/// <inheritdoc />
		public virtual bool IsExpanded(PhraseHierarchyExpandedFlags aFlag) => ExpandedFlags.IsSet(aFlag);

		/// <inheritdoc />
		public void SetExpanded(PhraseHierarchyExpandedFlags aFlag, bool aState)
		{
			// Writes and notifies only on a real change, e.g. SetExpanded(flag, true) on an
			// expanded node raises nothing.
			if (ExpandedFlags.IsSet(aFlag) != aState)
			{
				ExpandedFlags.Set(aFlag, aState);
				NotifyPropertyChanged(nameof(ExpandedFlags));
			}
		}

		/// <inheritdoc />
		public void ExpandAll(PhraseHierarchyExpandedFlags aFlag) => IExpandableItem<PhraseHierarchyExpandedFlags>.SetExpandedStateRecursive(this, true, aFlag, true, false);

		/// <inheritdoc />
		public void CollapseAll(PhraseHierarchyExpandedFlags aFlag) => IExpandableItem<PhraseHierarchyExpandedFlags>.SetExpandedStateRecursive(this, false, aFlag, true, false);

		#endregion

		#region Implementation

		/// <summary>
		/// Toggles this node's expanded state.
		/// </summary>
		private void ToggleExpandedStateAction(PhraseHierarchyExpandedFlags aFlag)
		{
			// Unlike SetExpanded, this always flips the flag and always notifies.
			ExpandedFlags.Toggle(aFlag);
			NotifyPropertyChanged(nameof(ExpandedFlags));
		}

		/// <summary>
		/// Expands this node and its children recursively.
		/// </summary>
		private void ExpandBranchAction(PhraseHierarchyExpandedFlags aFlag)
		{
			// Same call as ExpandAll, so the command and the method behave alike.
			IExpandableItem<PhraseHierarchyExpandedFlags>.SetExpandedStateRecursive(this, true, aFlag, true, false);
		}

		/// <summary>
		/// Collapses this node and its children recursively.
		/// </summary>
		private void CollapseBranchAction(PhraseHierarchyExpandedFlags aFlag)
		{
			IExpandableItem<PhraseHierarchyExpandedFlags>.SetExpandedStateRecursive(this, false, aFlag, true, false);
		}

		/// <summary>
		/// Common collection changed handler for this container. Assigns or unassigns
		/// parent to any new or removed children. Invalidates the save state after execution.
		/// </summary>
		/// <param name="aSender">Unused</param>
		/// <param name="anEvent">Provides the collection changed action</param>
		private void OnItemsCollectionChanged(object aSender, NotifyCollectionChangedEventArgs anEvent)
		{
			// Runs for every change, including each add made during construction.
			ViewModelHelpers.OnChildrenChangedHandler(this, aSender, anEvent);
			InvalidateSaveState();
		}

		/// <summary>
		/// Initializes items in collection.
		/// </summary>
		private void InitializeItems()
		{
			// The first matching type wins; a model matching none of the five types gets no
			// viewmodel, leaving Items shorter than ListData.
			foreach (var item in _phraseGroupModel.ListData)
			{
				if (item is PTPhraseGroupModel phraseGroup)
				{
					// Each group viewmodel's constructor builds its own children in turn.
					Items.Add(new PTPhraseGroupViewModel(phraseGroup));
				}
				else if (item is PTShallPhraseGroupModel shallPhraseGroup)
				{
					Items.Add(new PTShallPhraseGroupViewModel(shallPhraseGroup));
				}
				else if (item is PTShouldPhraseGroupModel shouldPhraseGroup)
				{
					Items.Add(new PTShouldPhraseGroupViewModel(shouldPhraseGroup));
				}
				else if (item is PTShallPhraseModel shallPhraseModel)
				{
					Items.Add(new PTShallPhraseViewModel(shallPhraseModel));
				}
				else if (item is PTShouldPhraseModel shouldPhraseModel)
				{
					Items.Add(new PTShouldPhraseViewModel(shouldPhraseModel));
				}
			}
		}

		#endregion
	}
}
