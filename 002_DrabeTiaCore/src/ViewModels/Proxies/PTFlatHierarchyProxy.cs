/*
 * Flattens a tree of containers into one observable list, with each container followed by its
 * items in depth-first order, and exposes that list through a ListCollectionView filtered by
 * ViewFilter. Adding, removing or clearing roots, or any change to a tracked container's Items,
 * only marks the list invalid and raises notifications. The rebuild happens lazily on the next
 * read of FilteredView or FlattenedHierarchy. DeferRefresh returns nestable locks, and while any
 * lock is held those notifications are queued until the last one is disposed.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows.Data;
using System.Windows.Threading;

using DrabeTia.Core.Data;
using DrabeTia.Core.Data.Filters;
using DrabeTia.Core.Helpers;
using DrabeTia.Core.Interfaces;
using DrabeTia.Core.Localization;
using DrabeTia.Core.ViewModels.PTViewModels;

namespace DrabeTia.Core.ViewModels.Proxies
{
	public class PTFlatHierarchyProxy<TExpandedFlags, TItems, TContainer> : ViewModelBase
		where TExpandedFlags : Enum
		where TContainer : TItems, IPTContainer<TItems>
	{
		/// <summary>
		/// Created once in the constructor over _flattenedHierarchy. Rebuilds clear and refill that
		/// same collection, so the view object never changes.
		/// </summary>
		private ICollectionView _filteredView = null;
		public bool IsRefreshDeferred => _refreshLockCount > 0;
		public ICollectionView FilteredView
		{
			get
			{
				if (_isInvalid)
				{
					RebuildHierarchy();
				}
				return _filteredView;
			}
		}
		public ObservableCollection<TItems> FlattenedHierarchy
		{
			get
			{
				if (_isInvalid)
				{
					RebuildHierarchy();
				}
				return _flattenedHierarchy;
			}
		}

		#region -------------------- Privates --------------------
		/// <summary>
		/// Duplicates are kept, so a root added twice appears twice in the flattened list.
		/// </summary>
		private List<TContainer> _rootContainers = new List<TContainer>();
		private ObservableCollection<TItems> _flattenedHierarchy = new ObservableCollection<TItems>();

		/// <summary>
		/// Starts true so that the first read of either property builds the list.
		/// </summary>
		private bool _isInvalid = true;
		public FilterCollection ViewFilter { get; } = new FilterCollection();
		#endregion

		#region -------------------- Class definitions --------------------
		private class RefreshLock : Types.Disposable
		{
			readonly PTFlatHierarchyProxy<TExpandedFlags, TItems, TContainer> _owner;
			private IDisposable _viewRefreshLock;
			/// <summary>
			/// Construction counts as one lock, and each nested DeferRefresh call raises the count
			/// further.
			/// </summary>
			public RefreshLock(PTFlatHierarchyProxy<TExpandedFlags, TItems, TContainer> anOwner, IDisposable aViewRefreshLock)
			{
				_owner = anOwner;
				++_owner._refreshLockCount;
				_viewRefreshLock = aViewRefreshLock;
			}
			protected override void Dispose(bool shouldDispose)
			{
				if (shouldDispose)
				{
					--_owner._refreshLockCount;
					_viewRefreshLock.Dispose();
					_viewRefreshLock = null;
					// Queued actions run only when the outermost lock goes away, after the view's
					// own deferral has been released.
					if (_owner._refreshLockCount == 0)
					{
						_owner.DoDeferredActions();
					}
				}
				base.Dispose(shouldDispose);
			}
		}
		#endregion

		#region -------------------- Construction --------------------
		public PTFlatHierarchyProxy()
		{
			ViewFilter.PropertyChanged += OnViewFilterPropertyChanged;

			_filteredView = new ListCollectionView(_flattenedHierarchy);
			_filteredView.Filter = (anObject) => { return ViewFilter.ShouldInclude(anObject); };
		}
		#endregion

		#region -------------------- Interface --------------------

		/// <summary>
		/// All containers are added first, then a single invalidation follows.
		/// </summary>
		public void AddContainers(params TContainer[] someContainers)
		{
			foreach (var container in someContainers)
			{
				_rootContainers.Add(container);
			}
			InvalidateHierarchy();
		}

		public void RemoveContainers(params TContainer[] someContainers)
		{
			foreach (var container in someContainers)
			{
				// List.Remove drops only the first match and ignores containers that are not
				// roots.
				_rootContainers.Remove(container);
			}
			InvalidateHierarchy();
		}

		public void ClearContainers()
		{
			_rootContainers.Clear();
			InvalidateHierarchy();
		}

		public void InvalidateHierarchy()
		{
			// Unsubscribes from the list as it stands, before a rebuild replaces it; otherwise a
			// rebuild would attach the handlers a second time. It reads the field, not the
			// property, so no rebuild is triggered here.
			ClearChangeListeners();
			_isInvalid = true;
			if (IsRefreshDeferred)
			{
				// Each invalidation made while deferred queues another pair of notifications, and
				// all of them run once the last lock is disposed.
				DeferAction(() =>
				{
					NotifyPropertyChanged(nameof(FilteredView));
					NotifyPropertyChanged(nameof(FlattenedHierarchy));
				});
			}
			else
			{
				NotifyPropertyChanged(nameof(FilteredView));
				NotifyPropertyChanged(nameof(FlattenedHierarchy));
			}
		}

		public IDisposable DeferRefresh()
		{
			// Reading FilteredView rebuilds first if the list is invalid. The view's own refresh
			// is then deferred together with this proxy's notifications.
			return new RefreshLock(this, FilteredView.DeferRefresh());
		}
		#endregion

		#region -------------------- Helpers --------------------
		private void RebuildHierarchy()
		{
			_flattenedHierarchy.Clear();
			foreach (var root in _rootContainers)
			{
				AppendHierarchy(root);
			}
			_isInvalid = false;
			_filteredView.Refresh();
		}
		/// <summary>
		/// Walks the tree in pre-order: a root R holding item a and container C, where C holds b,
		/// yields R, a, C, b. Containers get strong subscriptions to Items and PropertyChanged.
		/// Leaf SoftDeleteViewModel items are watched only for IsDeleted, through the weak event
		/// manager, and other leaves get no listener.
		/// </summary>
		private void AppendHierarchy(TContainer aContainer)
		{
			_flattenedHierarchy.Add(aContainer);
			aContainer.Items.CollectionChanged += OnHierarchyChanged;
			aContainer.PropertyChanged += OnContainerPropertyChanged;

			foreach (var child in aContainer.Items)
			{
				if (child is TContainer)
				{
					var childContainer = (TContainer)child;
					AppendHierarchy(childContainer);
				}
				else
				{
					_flattenedHierarchy.Add(child);
					if (child is SoftDeleteViewModel softDeleteViewModel)
					{
						PropertyChangedEventManager.AddHandler(softDeleteViewModel, OnItemPropertyChanged, nameof(SoftDeleteViewModel.IsDeleted));
					}
				}
			}
		}
		
		private void ClearChangeListeners()
		{
			foreach (var item in _flattenedHierarchy)
			{
				if (item is TContainer)
				{
					var containerItem = (TContainer)item;
					containerItem.Items.CollectionChanged -= OnHierarchyChanged;
					containerItem.PropertyChanged -= OnContainerPropertyChanged;
				}
				else
				{
					if (item is SoftDeleteViewModel softDeleteViewModel)
					{
						PropertyChangedEventManager.RemoveHandler(softDeleteViewModel, OnItemPropertyChanged, nameof(SoftDeleteViewModel.IsDeleted));
					}
				}
			}
		}
		
		private void OnHierarchyChanged(object? aSender, NotifyCollectionChangedEventArgs anEventArgs)
		{
			InvalidateHierarchy();
		}
		private void OnContainerPropertyChanged(object? aSender, PropertyChangedEventArgs anEventArgs)
		{
			// Every descendant is in the list whatever its expansion state, so an expansion or
			// deletion change only needs a refilter, not a rebuild.
			if (anEventArgs.PropertyName == nameof(IExpandableItem<TExpandedFlags>.ExpandedFlags) || anEventArgs.PropertyName == nameof(SoftDeleteViewModel.IsDeleted))
			{
				FilteredView.SafeRefresh();
			}
		}
		private void OnItemPropertyChanged(object? aSender, PropertyChangedEventArgs anEventArgs)
		{
			if (anEventArgs.PropertyName == nameof(SoftDeleteViewModel.IsDeleted))
			{
				FilteredView.SafeRefresh();
			}
		}
		private void OnViewFilterPropertyChanged(object? aSender, PropertyChangedEventArgs anEventArgs)
		{
			// Uses the field directly, so a filter change never forces a rebuild, unlike the
			// handlers above that go through FilteredView.
			_filteredView.SafeRefresh();
		}
		#region ------ Deferred Actions ------
		/// <summary>
		/// Stays null until something is deferred, and DoDeferredActions resets it to null.
		/// </summary>
		private List<Action>? _deferredActions = null;
		private int _refreshLockCount = 0;
		private void DeferAction(Action anAction)
		{
			_deferredActions ??= new List<Action>();
			_deferredActions.Add(anAction);
		}
		private void DoDeferredActions()
		{
			if (_deferredActions != null)
			{
				// The list is detached before running, so an action that defers again starts a new
				// list instead of changing the one being enumerated.
				var actions = _deferredActions;
				_deferredActions = null;
				foreach (var action in actions)
				{
					action();
				}
			}
		}
		#endregion
		#endregion
	}
}
