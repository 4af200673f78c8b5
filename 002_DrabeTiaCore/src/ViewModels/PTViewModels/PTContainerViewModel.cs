using DrabeTia.Core.Helpers;
using DrabeTia.Core.Interfaces;
using DrabeTia.Core.Localization;
using DrabeTia.Core.Models;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;

namespace DrabeTia.Core.ViewModels.PTViewModels
{
	/// <summary>
	/// Base viewmodel for document nodes that contain child nodes.
	/// </summary>
	public abstract class PTContainerViewModel : PTViewModelBase, IPTContainer<PTViewModelBase>
	{
		/// <inheritdoc />
		public PTObservableCollection<PTViewModelBase> Items { get; }

		/// <summary>
		/// Gets a data model of all child document node data models of this container.
		/// </summary>
		/// <returns>Collection</returns>
		public abstract IList<IPTModelBase> GetListData();

		/// <summary>
		/// Protected ctor.
		/// </summary>
		/// <param name="someItems">A collection to assign this viewmodel's collection to (optional, default: none)</param>
		protected PTContainerViewModel(PTObservableCollection<PTViewModelBase> someItems = null)
		{
			// A collection passed in by a subclass is used as it is. The handlers and parent
			// assignment below apply to it as well.
			Items = someItems ?? new PTObservableCollection<PTViewModelBase>();
			Items.CollectionChanged += OnItemsCollectionChanged;
			ViewModelHelpers.AssignParentToCollection(this, Items);
		}

		/// <summary>
		/// Adds a new node to the container's collection.
		/// </summary>
		/// <param name="aChildNode">A child node to add</param>
		public virtual void AddChildNode(PTViewModelBase aChildNode)
		{
			var dataCollection = GetListData() as ICollection<IPTModelBase> ??
				throw Root.Instance.ExceptionFactory.CreateException<System.NullReferenceException>(LocStrings.Exception_NullReference);

			// The data model is updated before Items, so handlers reacting to the collection
			// change already see the model list holding the new node.
			dataCollection.Add(aChildNode.GetDataModel());
			Items.Add(aChildNode);
		}

		/// <summary>
		/// Removes a child node from this container's collection.
		/// </summary>
		/// <param name="aChildNode">A child node to remove</param>
		public virtual void DeleteChildNode(PTViewModelBase aChildNode)
		{
			var dataCollection = GetListData() as ICollection<IPTModelBase> ??
				throw Root.Instance.ExceptionFactory.CreateException<System.NullReferenceException>(LocStrings.Exception_NullReference);

			dataCollection.Remove(aChildNode.GetDataModel());
			Items.Remove(aChildNode);
		}

		/// <inheritdoc />
		/// <exception cref="System.NullReferenceException">Thrown if data collection was null</exception>
		/// <exception cref="System.IndexOutOfRangeException">Thrown if index parameter exceeds the size of the collection</exception>
		public virtual void InsertChildNode(PTViewModelBase aChildNode, int anIndex)
		{
			var dataCollection = GetListData() as IList<IPTModelBase>;

			if (dataCollection == null)
			{
				throw AssertHelpers.CreateException<System.NullReferenceException>(this, LocStrings.Exception_NullReference);
			}

			// An index equal to Count appends at the end. A negative index is clamped to 0 instead
			// of being rejected.
			if (anIndex > dataCollection.Count)
			{
				throw AssertHelpers.CreateException<System.IndexOutOfRangeException>(this, LocStrings.Exception_InvalidArgument);
			}

			anIndex = anIndex < 0 ? 0 : anIndex;
			dataCollection.Insert(anIndex, aChildNode.GetDataModel());
			Items.Insert(anIndex, aChildNode);
		}

		/// <inheritdoc />
		public IEnumerator GetEnumerator() => Items.GetEnumerator();

		/// <summary>
		/// Changed event handler for child container viewmodel. Is responsible for workload
		/// that changes in inherited viewmodels needs to perform whenever this context's
		/// collection changes (so that inherited viewmodels do not need to override this
		/// method if simply adding actions to perform). Invalidates the save state after execution.
		/// </summary>
		/// <param name="aSender">Unused</param>
		/// <param name="anEvent">Provides the collection changed action</param>
		protected virtual void OnItemsCollectionChanged(object aSender, NotifyCollectionChangedEventArgs anEvent)
		{
			ViewModelHelpers.OnChildrenChangedHandler(this, aSender, anEvent);
			// Raising "ItemsHierarchy" makes child nodes recalculate their section numbers.
			NotifyPropertyChanged("ItemsHierarchy");
			InvalidateSaveState();
		}
	}
}
