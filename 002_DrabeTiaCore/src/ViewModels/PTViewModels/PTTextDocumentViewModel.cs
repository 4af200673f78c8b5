using DrabeTia.Core.Data;
using DrabeTia.Core.Factories;
using DrabeTia.Core.Helpers;
using DrabeTia.Core.Interfaces;
using DrabeTia.Core.Localization;
using DrabeTia.Core.Models;
using DrabeTia.Core.MVVM;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Input;

namespace DrabeTia.Core.ViewModels.PTViewModels
{
	/// <summary>
	/// Base view model for a text document made of chapters and demands. It keeps shall/should
	/// counts for the whole subtree and relays evaluation-state changes from its direct children.
	/// </summary>
	public abstract class PTTextDocumentViewModel : PTExpandableContainerViewModel, IPTDocumentViewModel
	{
		private PTDocumentModel _document;
		
		private int _numShallDemands;
		private int _numShouldDemands;

		/// <summary>
		/// Exports document.
		/// </summary>
		public ICommand ExportDocumentCommand { get; }

		/// <summary>
		/// Imports a new version of this document.
		/// </summary>
		public ICommand ImportNewVersionCommand { get; }

		/// <summary>
		/// Opens the edit weight window.
		/// </summary>
		public ICommand EditWeightCommand { get; }

		/// <summary>
		/// Opens the edit document name window.
		/// </summary>
		public ICommand EditDocumentNameCommand { get; }

		/// <summary>
		/// Toggles whether target responding company has completed offer evaluation of this document.
		/// </summary>
		public ICommand ToggleIsEvaluationDoneCommand { get; }

		/// <summary>
		/// Returns a Data Changed Notifier without a value, used to signal evaluation state changes.
		/// </summary>
		public DataChangedNotifier DCN_IsEvaluationDone { get => DataChangedNotifier.NoValue; }


		/// <summary>
		/// Gets a specified context parameters which specifies export / import requirements.
		/// </summary>
		protected abstract ContainerIOParameters IOSettings { get; }

		/// <summary>
		/// Gets a document "type" string.
		/// </summary>
		public abstract LocString DocumentType { get; }

		/// <summary>
		/// Gets a document "type" tooltip string.
		/// </summary>
		public abstract LocString DocumentTypeTooltip { get; }

		/// <summary>
		/// Gets a document creation date.
		/// </summary>
		public DateTime CreatedOn => _document.CreatedOn;

		/// <summary>
		/// Gets or sets a source data model.
		/// </summary>
		public PTDocumentModel Document
		{
			get => _document;
			set
			{
				// The model is stored before the items are rebuilt, so the item view models are
				// always built from the new document.
				SetProperty(ref _document, value);

				// Handlers are detached before clearing because a Clear raises Reset, not Remove,
				// and so never reaches the unsubscribe branch in OnItemsCollectionChanged.
				foreach (var item in Items)
				{
					item.PropertyChanged -= OnItemPropertyChanged;
				}

				Items.Clear();

				// Only chapter and demand models get view models. Any other item type in ListData
				// has no node in the tree.
				foreach (var item in _document?.ListData)
				{
					if (item is PTChapterModel chapterModel)
					{
						Items.Add(new PTChapterViewModel(chapterModel));
					}

					if (item is PTDemandModel demandModel)
					{
						Items.Add(new PTDemandViewModel(demandModel));
					}
				}
			}
		}

		/// <summary>
		/// Gets a number of shall demands in this viewmodel.
		/// </summary>
		public int NumShallDemands => _numShallDemands;

		/// <summary>
		/// Gets a number of should demands in this viewmodel.
		/// </summary>
		public int NumShouldDemands => _numShouldDemands;

		/// <summary>
		/// Gets or sets a document title.
		/// </summary>
		public string Title
		{
			get => _document.Title;
			set
			{
				// The title is compared with IsTantamount rather than ordinary equality, so only a
				// change it counts as real reaches the model and raises a notification.
				if (!_document.Title.IsTantamount(value))
				{
					_document.Title = value;
					InvokePropertyChanged(nameof(Title));
				}
			}
		}

		/// <summary>
		/// Gets or sets a weight of this document in procurement.
		/// </summary>
		public double Weight
		{
			get => Document.Weight;

			set
			{
				if (Document.Weight != value)
				{
					Document.Weight = value;
					InvokePropertyChanged(nameof(Weight));
				}
			}
		}

		/// <summary>
		/// Gets or sets a weight type for this procurement project.
		/// </summary>
		public EWeightType WeigthType
		{
			get => Document.WeightType;
			set
			{
				if (Document.WeightType != value)
				{
					Document.WeightType = value;
					InvokePropertyChanged(nameof(WeigthType));
				}
			}
		}

		/// <summary>
		/// Gets or sets whether weight of this project is locked.
		/// </summary>
		public bool IsWeightLocked
		{
			get => Document.WeightIsLocked;
			set
			{
				if (Document.WeightIsLocked != value)
				{
					Document.WeightIsLocked = value;
					InvokePropertyChanged(nameof(IsWeightLocked));
				}
			}
		}

		/// <summary>
		/// Gets or sets whether this document is applicable towards the procurement.
		/// </summary>
		public bool IsApplicable
		{
			get => Document.IsApplicable;
			set
			{
				if (Document.IsApplicable != value)
				{
					Document.IsApplicable = value;
					InvokePropertyChanged(nameof(IsApplicable));
				}
			}
		}

		/// <summary>
		/// Gets this document's culture representation
		/// </summary>
		public CultureInfo DocumentCulture => Document.DocumentCulture;

		#region Construction

		/// <summary>
		/// Document is assigned before the counter handler below is attached, so the initial fill
		/// of Items does not trigger per-item recounts. That is why InvalidateHierarchicalCounters
		/// is called once at the end instead.
		/// </summary>
		public PTTextDocumentViewModel(in PTDocumentModel aDocument)
		{
			Document = aDocument;
			ExportDocumentCommand = new RelayCommand(ExportDocumentAction);
			ImportNewVersionCommand = new RelayCommand(ImportNewVersionAction);
			EditWeightCommand = new RelayCommand(OpenEditWeightWindowAction);
			EditDocumentNameCommand = new RelayCommand(OpenEditDocumentNameWindowAction);
			ToggleIsEvaluationDoneCommand = new RelayCommand<PTRespondingCompanyViewModel>(ToggleIsEvaluationDoneAction);
			// Any change to the direct children recomputes the counters through the helper.
			// Changes further down rely on whoever calls InvalidateHierarchicalCounters.
			Items.CollectionChanged += (aSender, anEvent) => ViewModelHelpers.InvalidateHierarchicalCountersOnDocument(this);
			
			InvalidateHierarchicalCounters();
		}

		#endregion

		#region Interface

		/// <inheritdoc />
		public override IPTModelBase GetDataModel() => _document;

		/// <inheritdoc />

		public override IList<IPTModelBase> GetListData() => _document.ListData;

		/// <summary>
		/// Invalidates the count of Shall/Should demands in document hierarchy.
		/// Called every time a demand has been changed
		/// in order for this property to be guarenteed up-to-date.
		/// </summary>
		public void InvalidateHierarchicalCounters()
		{
			// The counters are reset before the recursive walk adds to them. Without the reset
			// each recount would add onto the previous totals.
			_numShallDemands = 0;
			_numShouldDemands = 0;

			CalculateDemandsInHierarchy(this);

			NotifyPropertyChanged(nameof(NumShallDemands));
			NotifyPropertyChanged(nameof(NumShouldDemands));
		}

		/// <summary>
		/// Deletes a specified responding company from this document.
		/// </summary>
		/// <param name="aRespondingCompanyID">An ID.</param>
		public void DeleteRespondingCompany(int aRespondingCompanyID)
		{
			// Only demands and chapters are visited here. Each chapter passes the deletion on to
			// its own children.
			foreach (PTViewModelBase viewModel in Items)
			{
				// Get any nested demands
				if (viewModel is PTDemandViewModel demand)
				{
					demand.DeleteRespondingCompany(aRespondingCompanyID);
				}
				else if (viewModel is PTChapterViewModel container)
				{
					container.DeleteRespondingCompany(aRespondingCompanyID);
				}
			}
		}

		#endregion

		#region Implementation

		protected override void OnItemsCollectionChanged(object aSender, NotifyCollectionChangedEventArgs anEvent)
		{
			base.OnItemsCollectionChanged(aSender, anEvent);

			switch (anEvent.Action)
			{
				// Subscribe to property changes of any added items
				case NotifyCollectionChangedAction.Add:
					// Only Add and Remove update subscriptions. Replace, Move and Reset leave the
					// handlers as they are.
					foreach (PTViewModelBase newItem in anEvent.NewItems)
					{
						newItem.PropertyChanged += OnItemPropertyChanged;
					}
					break;

				// Unsubscribe from property changes of any removed items
				case NotifyCollectionChangedAction.Remove:
					foreach (PTViewModelBase oldItem in anEvent.OldItems)
					{
						oldItem.PropertyChanged -= OnItemPropertyChanged;
					}
					break;
			}
		}

		/// <summary>
		/// Exports document to a file.
		/// </summary>
		protected void ExportDocumentAction()
		{
			ViewModelHelpers.ExportContainerAsync(
				aWindow: GetWindowViewModel(),
				someSettings: IOSettings,
				aLanguage: GetRoot().ApplicationViewModel.AppSettings.UserLocale,
				aDocument: this);
		}

		/// <summary>
		/// Selects a file and imports it into a root node.
		/// Invalidates document's revision number.
		/// </summary>
		protected void ImportNewVersionAction()
		{
			ViewModelHelpers.ImportContainerNewVersion(
				aWindow: GetWindowViewModel(),
				someSettings: IOSettings,
				aContainer: this);
		}

		/// <summary>
		/// Calculates demands in hierarchy for this container.
		/// </summary>
		/// <param name="containerViewModel">A container to scan for demands</param>
		private void CalculateDemandsInHierarchy(PTContainerViewModel containerViewModel)
		{
			foreach (PTViewModelBase viewModel in containerViewModel.Items)
			{
				switch (viewModel)
				{
					case PTDemandViewModel demand:
						// Every demand that is not mandatory counts as a should demand. For
						// example, 3 mandatory and 2 optional demands give 3 and 2.
						if (demand.IsMandatory) _numShallDemands++;
						else _numShouldDemands++;

						break;

					// This branch also matches chapters, since they are containers, so counting
					// covers the full depth of the tree.
					case PTContainerViewModel container:
						CalculateDemandsInHierarchy(container);
						break;
				}
			}
		}

		/// <summary>
		/// Handler for subscribing to changes to each child node of this container.
		/// </summary>
		/// <param name="aSender">Unused</param>
		/// <param name="someEventArgs">Provides the changed property name</param>
		private void OnItemPropertyChanged(object aSender, PropertyChangedEventArgs someEventArgs)
		{
			// Only the evaluation signal is passed upward. All other child property changes stop
			// here.
			if (someEventArgs.PropertyName == nameof(DCN_IsEvaluationDone))
			{
				// Notify property changed
				NotifyPropertyChanged(nameof(DCN_IsEvaluationDone));
			}
		}

		/// <summary>
		/// Opens window to edit document weight.
		/// </summary>
		private void OpenEditWeightWindowAction()
		{
			// A weight that is not yet set is NaN and is shown as 0 in the form.
			FormBuilder.CreateEditDocumentWeightForm(GetWindowViewModel(), this.Title, LocStrings.Document_DialogBox_EditWeight_Title, 
				double.IsNaN(Weight) ? 0 : Weight, SaveLockedWeight, UnlockWeight);
		}

		/// <summary>
		/// Applies a user set weight and locks it.
		/// </summary>
		private void SaveLockedWeight(double aWeight)
		{
			Weight = aWeight;
			// A saved weight is always marked as user-set and locked together with its value, so
			// the saved value is kept when weights are recalculated.
			WeigthType = EWeightType.UserSet;
			IsWeightLocked = true;

			InvalidateSaveState();
		}

		/// <summary>
		/// Unlocks the weight and reverts it to automatic.
		/// </summary>
		private void UnlockWeight()
		{
			WeigthType = EWeightType.Automatic;
			IsWeightLocked = false;

			InvalidateSaveState();
		}

		/// <summary>
		/// Opens window to edit document name.
		/// </summary>
		private void OpenEditDocumentNameWindowAction()
		{
			FormBuilder.CreateEditDocumentNameForm(GetWindowViewModel(), this, SetTitle);
		}

		/// <summary>
		/// Applies a new title
		/// </summary>
		/// <param name="aDocumentName">A title</param>
		private void SetTitle(string aDocumentName)
		{
			Title = aDocumentName;
		}

		/// <summary>
		/// Toggles whether target responding company has completed offer evaluation of this procurement.
		/// </summary>
		/// <param name="aRespondingCompany">A target responding company</param>
		private void ToggleIsEvaluationDoneAction(PTRespondingCompanyViewModel aRespondingCompany)
		{
			// Exit if company is null
			if (aRespondingCompany == null)
			{
				return;
			}

			// The new state is the inverse of the current aggregated state for this company. The
			// setter then applies it to the whole subtree.
			bool desiredEvaluationState = !ViewModelHelpers.GetIsEvaluationDone(this, aRespondingCompany);

			// Redirect this action to a static helper to apply it recursively
			ViewModelHelpers.SetIsEvaluationDone(this, aRespondingCompany, desiredEvaluationState);
		}

		#endregion
	}
}
