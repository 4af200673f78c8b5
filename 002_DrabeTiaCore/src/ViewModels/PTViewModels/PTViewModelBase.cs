using DrabeTia.Core.Helpers;
using DrabeTia.Core.Interfaces;
using DrabeTia.Core.Localization;
using DrabeTia.Core.Models;
using DrabeTia.Core.MVVM;
using System;
using System.ComponentModel;
using System.Windows.Input;

namespace DrabeTia.Core.ViewModels.PTViewModels
{
	/// <summary>
	/// Base for tree nodes. It caches depth and section strings and resubscribes to its parent when
	/// the parent changes.
	/// </summary>
	public abstract class PTViewModelBase : ViewModelBase
	{
		private int _level = -1;
		private string _section;

		/// <summary>
		/// Gets a data model of this viewmodel.
		/// </summary>
		/// <returns>A model</returns>
		public abstract IPTModelBase GetDataModel();

		/// <summary>
		/// Deletes the node from the data model.
		/// </summary>
		public ICommand DeleteSelfCommand { get; }

		/// <summary>
		/// Gets a PT unique identifier for this document node.
		/// </summary>
		public int PTUniqueID => GetDataModel().PTUniqueID;

		/// <summary>
		/// Gets a tree depth for this node, starting from 0 at top.
		/// Implementation is recursive but values are cached after initial calculation.
		/// </summary>
		public int Level
		{
			get
			{
				// -1 means the value is not computed yet. A node without a parent stays at -1 and
				// is computed again on each read.
				if (_level == -1)
				{
					if (this is PTProcurementProjectViewModel)
					{
						// The procurement project is the root of the tree and is always at depth
						// 0.
						_level = 0;
					}
					else if (Parent is PTViewModelBase parentViewModel)
					{
						// Level is cleared together with the section when the parent changes.
						_level = parentViewModel.Level + 1;
					}
					else
					{
						_level = -1;
					}
				}

				return _level;
			}
		}

		/// <summary>
		/// A recursive list of numbers for this node's section string.
		/// E.g. 1.4.2 for the second demand in the fourth container in the first container.
		/// </summary>
		public string Section
		{
			get
			{
				if (_section == null)
				{
					if (Parent is PTContainerViewModel parentContainer)
					{
						// The section number is 1-based. With IndexOf returning -1, a node missing
						// from its parent's Items would get 0.
						var index = parentContainer.Items.IndexOf(this) + 1;
						if (Parent is PTProcurementProjectViewModel)
						{
							// Children of the project have no prefix. For example, the second
							// chapter under the project is "2" and its fourth child is "2.4".
							_section = index.ToString();
						}
						else
						{
							_section = $"{parentContainer.Section}.{index}";
						}
					}
					else
					{
						_section = string.Empty;
					}
				}

				return _section;
			}
		}

		/// <summary>
		/// Gets the order number of this node relative to its siblings.
		/// </summary>
		public int SectionOrderNo
		{
			get
			{
				if (Parent is PTContainerViewModel parentContainer)
				{
					// This value is 0-based, unlike the 1-based number used in Section.
					return parentContainer.Items.IndexOf(this);
				}

				return -1;
			}
		}

		protected PTViewModelBase()
		{
			PropertyChanging += OnPropertyChanging;
			PropertyChanged += OnPropertyChanged;
			DeleteSelfCommand = new RelayCommand(DeleteSelfAction);
		}

		/// <summary>
		/// Gets a viewmodel's data model, cast to a specified type.
		/// </summary>
		/// <typeparam name="T">A type to cast to</typeparam>
		/// <returns>A data model</returns>
		public virtual T GetDataModel<T>()
		{
			return (T)GetDataModel();
		}

		/// <summary>
		/// Moves this view model node to a target container node.
		/// Handles removing self from parent (if it exists).
		/// </summary>
		/// <param name="aTargetContainer">A target to move this node to</param>
		public void MoveTo(PTContainerViewModel aTargetContainer)
		{
			if (aTargetContainer == null)
			{
				throw AssertHelpers.CreateException<ArgumentException>(this, LocStrings.Exception_InvalidArgument);
			}

			// Try delete from parent, if possible
			if (Parent is PTContainerViewModel parent)
			{
				// The node is removed from its old parent first, so it never sits in both
				// containers at once.
				parent.DeleteChildNode(this);
			}

			aTargetContainer.AddChildNode(this);
		}

		/// <summary>
		/// Deletes this node in the hmaintree.
		/// </summary>
		private void DeleteSelfAction()
		{
			((PTMainWindowViewModel)GetWindowViewModel()).DeleteNodeCommand.Execute(this);
		}

		/// <summary>
		/// Removes the reference to parent subscription before changing it.
		/// </summary>
		/// <param name="sender">Unused</param>
		/// <param name="e">Provides the changing property name</param>
		private void OnPropertyChanging(object sender, PropertyChangingEventArgs e)
		{
			// The handler is detached while Parent still holds the old value, which is why this
			// runs on Changing rather than Changed.
			if (e.PropertyName == nameof(Parent))
			{
				var parent = Parent;
				if (parent != null)
				{
					parent.PropertyChanged -= OnParentsPropertyChanged;
				}
			}
		}

		/// <summary>
		/// Re-subscribes to parent property changes after its updated.
		/// </summary>
		/// <param name="sender">Unused</param>
		/// <param name="e">Provides the changed property name</param>
		private void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName == nameof(Parent))
			{
				var parent = Parent;
				if (parent != null)
				{
					parent.PropertyChanged += OnParentsPropertyChanged;
				}
				InvalidateSection();
			}
		}

		/// <summary>
		/// Handler for changes to parent node. Invalidates local section
		/// string if parents Section string or child collection changes.
		/// </summary>
		/// <param name="sender">Unused</param>
		/// <param name="e">Provides the changed property name</param>
		private void OnParentsPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// The string "ItemsHierarchy" must match the name raised by containers and by
			// InvalidateSection, or section numbers will not refresh.
			if (e.PropertyName == nameof(Section) || e.PropertyName == "ItemsHierarchy")
			{
				InvalidateSection();
			}
		}

		/// <summary>
		/// Regenerates calculated section string for this maintree PT node.
		/// </summary>
		private void InvalidateSection()
		{
			_section = null;
			_level = -1;
			NotifyPropertyChanged(nameof(Level));
			NotifyPropertyChanged(nameof(Section));
			NotifyPropertyChanged(nameof(SectionOrderNo));
			// Raising "ItemsHierarchy" makes this node's own children invalidate their sections
			// too, so a renumbering spreads down the tree.
			NotifyPropertyChanged("ItemsHierarchy");
		}
	}
}
