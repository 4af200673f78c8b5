/*
 * Backs a form that scores one functional demand against one responding company's latest RFQ
 * response revision. It also lets the user move to neighbouring applicable suppliers and
 * neighbouring functional demands. SetDemand and SetSuppliers load state in a fixed chain: the
 * supplier's response list for the demand, then the latest revision's texts and done flag, then
 * the older revisions, then one radio per requirement level sorted by points. Edits to the fields
 * or radios re-evaluate HasPendingChanges, which enables Save. Closing or navigating goes through
 * CheckPendingChangesBeforeAction, which offers save, discard or cancel when the inputs differ
 * from the latest revision.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;
using DrabeTia.Core.Data;
using DrabeTia.Core.Helpers;
using DrabeTia.Core.Localization;
using DrabeTia.Core.MVVM;
using DrabeTia.Core.ViewModels.Forms;
using DrabeTia.Core.ViewModels.Forms.Commands;
using DrabeTia.Core.ViewModels.Forms.Fields;
using DrabeTia.Core.ViewModels.PTViewModels;
using DrabeTia.Core.ViewModels.Proxies;

namespace DrabeTia.Core.ViewModels.Dialogs
{
	public sealed class EvaluateFunctionalDemandFormViewModel : FormViewModel
	{
		/// <summary>
		/// Because this is static, the group name is generated once and shared by every instance of
		/// this form; it keeps the point radios in their own mutually exclusive group.
		/// </summary>
		private static readonly string _uniquePointRadioGroup = Guid.NewGuid().ToString();
		private readonly WindowViewModel _windowViewModel;
		private PTFunctionalDemandViewModel _demand;

		private PTRespondingCompanyViewModel _previousSupplier;
		private PTRespondingCompanyViewModel _currentSupplier;
		private PTRespondingCompanyViewModel _nextSupplier;

		private PTRFQSingleCompanyResponseListViewModel<PTRFQResponseViewModel, PTRFQResponseRevisionProxy> _currentSupplierResponses;
		public PTRFQSingleCompanyResponseListViewModel<PTRFQResponseViewModel, PTRFQResponseRevisionProxy> CurrentSupplierResponses
		{
			get => _currentSupplierResponses;
			set => SetProperty(ref _currentSupplierResponses, value);
		}

		public PTRespondingCompanyViewModel PreviousSupplier { get => _previousSupplier; set => SetProperty(ref _previousSupplier, value); }
		public PTRespondingCompanyViewModel CurrentSupplier { get => _currentSupplier; set => SetProperty(ref _currentSupplier, value); }
		public PTRespondingCompanyViewModel NextSupplier { get => _nextSupplier; set => SetProperty(ref _nextSupplier, value); }

		public ObservableCollection<PTRFQResponseRevisionProxy> ResponseRevisions { get; set; } = new ObservableCollection<PTRFQResponseRevisionProxy>();

		private BoolFieldViewModel _isMarkedAsDone = new BoolFieldViewModel
		{
			Label = LocStrings.CommonLabel_Done,
			Value = false,
			Tooltip = LocStrings.TenderEvaluation_Common_ToggleIsEvaluationDone_Tooltip
		};

		public ObservableCollection<RadioButtonFieldViewModel> PointList { get; set; } = new ObservableCollection<RadioButtonFieldViewModel>();
		public StringFieldViewModel FeedbackAndMotivation { get; } = new StringFieldViewModel{
			Label = LocStrings.DemandTable_Header_FeedbackMotivation,
		};
		public StringFieldViewModel InternalNotes { get; } = new StringFieldViewModel{
			Label = LocStrings.TenderEvaluation_Label_InternalNotes,
		};

		private PTFunctionalDemandViewModel _previousDemand;
		private PTFunctionalDemandViewModel _nextDemand;

		public PTRFQResponseViewModel _latestRevision;

		private PTProcurementProjectViewModel _currentProject;
		private string _importanceLevel;

		/// <summary>
		/// The window, project and supplier must be assigned before SetDemand, because SetDemand
		/// reads them to load responses. The initial supplier is looked up by PTUniqueID among all
		/// responding companies, not only the applicable ones.
		/// </summary>
		public EvaluateFunctionalDemandFormViewModel(WindowViewModel aWindowVM, ref PTProcurementProjectViewModel aProject, PTFunctionalDemandViewModel aDemand, int aSelectedCompanyId, Action aCancelAction) : base()
		{
			RegisterFields(new FormFieldViewModel[]{
				_isMarkedAsDone,
				FeedbackAndMotivation,
				InternalNotes
			});

			_windowViewModel = aWindowVM;
			_currentProject = aProject;
			CurrentSupplier = _currentProject.RespondingCompanies.FirstOrDefault(c => c.PTUniqueID == aSelectedCompanyId);

			// Closing runs aCancelAction at once when nothing is pending; otherwise it runs only
			// after the user picks save or discard in the warning dialog.
			CloseCommand = new RelayCommand(() =>
			{
				CheckPendingChangesBeforeAction(aCancelAction);
			});

			// Save is enabled only while the inputs differ from the latest revision;
			// OnInputPropertyChanged and SaveResponse ask the command to re-query this.
			SaveCommand = new RelayCommand(SaveAction, () => HasPendingChanges);
			GoToSupplierCommand = new RelayCommand<PTRespondingCompanyViewModel>(GoToSupplierAction);
			GoToDemandCommand = new RelayCommand<PTFunctionalDemandViewModel>(GoToDemandAction);

			var languageManager = aWindowVM.GetRoot().LanguageManager;

			SetDemand(aDemand);
		}

		/// <summary>
		/// Attaches or detaches the change handler on the two text fields and the done flag; the
		/// point radios are wired separately in SetPointList.
		/// </summary>
		private void SetSupplierPropertyChangesActiveStatus(bool shouldActive)
		{
			if (shouldActive)
			{
				FeedbackAndMotivation.PropertyChanged += OnInputPropertyChanged;
				_isMarkedAsDone.PropertyChanged += OnInputPropertyChanged;
				InternalNotes.PropertyChanged += OnInputPropertyChanged;
			}
			else
			{
				FeedbackAndMotivation.PropertyChanged -= OnInputPropertyChanged;
				_isMarkedAsDone.PropertyChanged -= OnInputPropertyChanged;
				InternalNotes.PropertyChanged -= OnInputPropertyChanged;
			}
		}

		private void SetDemand(PTFunctionalDemandViewModel aDemand)
		{
			Demand = aDemand;
			var languageManager = _windowViewModel.GetRoot().LanguageManager;
			ImportanceLevel = languageManager.Resolve(_demand.Importance);
			// Reloads the same supplier for the new demand, because response lists are taken from
			// the demand's RFQResponses.
			SetSuppliers(CurrentSupplier);
			SetPreviousAndNextDemands();
		}

		private void SetSuppliers(PTRespondingCompanyViewModel aCurrentSupplier)
		{
			CurrentSupplier = aCurrentSupplier;

			CurrentSupplierResponses = _demand.RFQResponses.GetSingleCompanyResponseList(CurrentSupplier.PTUniqueID);
			SetPreviousAndNextSuppliers();
			SetSupplierProperties();
			SetPointList();
		}

		private void SetPreviousAndNextSuppliers()
		{
			if (CurrentSupplier == null)
			{
				PreviousSupplier = null;
				NextSupplier = null;
				return;
			}

			// Only applicable companies take part in navigation. If CurrentSupplier is not
			// applicable, IndexOf gives -1, and the neighbours are requested at -2 and 0.
			var applicableSuppliers = _currentProject.RespondingCompanies.Where(c => c.IsApplicable).ToList();
			if (applicableSuppliers.Any())
			{
				var index = applicableSuppliers.IndexOf(CurrentSupplier);
				PreviousSupplier = applicableSuppliers.AtWrappedIndex(index - 1);
				NextSupplier = applicableSuppliers.AtWrappedIndex(index + 1);
			}
			else
			{
				PreviousSupplier = null;
				NextSupplier = null;
			}
		}

		private void SetPreviousAndNextDemands()
		{
			var demandHelper = new PTDemandHelper(GetRoot());
			// Both lookups walk the project's flat hierarchy from the current demand and return
			// the neighbouring item of the functional demand type.
			PreviousDemand = demandHelper.GetPreviousItemOfType<PTFunctionalDemandViewModel>(_currentProject.TenderEvaluationSettings.FlatHierarchyProxy, _demand, true);
			NextDemand = demandHelper.GetNextItemOfType<PTFunctionalDemandViewModel>(_currentProject.TenderEvaluationSettings.FlatHierarchyProxy, _demand, true);
		}

		public PTFunctionalDemandViewModel NextDemand { get => _nextDemand; set => SetProperty(ref _nextDemand, value); }

		public PTFunctionalDemandViewModel Demand { get => _demand; set => SetProperty(ref _demand, value); }
		
		public BoolFieldViewModel IsMarkedAsDone { get => _isMarkedAsDone; set => SetProperty(ref _isMarkedAsDone, value); }

		private void SetSupplierProperties()
		{
			// Handlers are detached while the fields are filled from the revision, so loading does
			// not raise pending-change notifications, and they are reattached afterwards.
			// Detaching first also keeps repeated calls from subscribing twice.
			SetSupplierPropertyChangesActiveStatus(false);

			LatestRevision = _currentSupplierResponses?.LatestRevision;

			FeedbackAndMotivation.Value = LatestRevision?.PublicResponseToDemand;
			InternalNotes.Value = LatestRevision?.InternalNotes;
			// Without a latest revision, both texts become null and the done flag becomes false.
			_isMarkedAsDone.Value = LatestRevision != null && LatestRevision.IsEvaluationDone;

			SetResponseRevisions();

			SetSupplierPropertyChangesActiveStatus(true);
		}

		private void SetPointList()
		{
			// Old radios are unhooked from the handler and from this parent before the list is
			// rebuilt, so discarded radios no longer trigger pending-change checks.
			while (PointList.Any())
			{
				var radio = PointList.PopBack();
				radio.PropertyChanged -= OnInputPropertyChanged;
				radio.Parent = null;
			}

			// With no latest revision, index 0 is used, which preselects the lowest-points level.
			var selectedIndex = 0;
			// Example: levels with points 3, 0, 5 and a stored index 0 (the 3-point level) sort to
			// 0, 3, 5, so selectedIndex is 1 and the second radio is checked. An out-of-range
			// stored index gives null from ElementAtOrDefault, IndexOf returns -1, and no radio is
			// checked.
			if (_currentSupplierResponses?.LatestRevision != null)
			{
				// The stored index refers to RequirementLevels, so it is mapped to the position
				// of that level in the list sorted by points.
				selectedIndex = _demand.RequirementLevels.OrderBy(rl => rl.Points).ToList().IndexOf(_demand.RequirementLevels.ElementAtOrDefault(_currentSupplierResponses.LatestRevision.ComplianceIndex));
			}

			var sortedLevels = _demand.RequirementLevels.OrderBy(rl => rl.Points);
			var count = sortedLevels.Count();
			for (var index = 0; index < count; index++)
			{
				var requirementLevel = sortedLevels.ElementAt(index);
				// Each radio carries its RequirementLevelViewModel in Data; HasPendingChanges and
				// SaveResponse map that level back to its index in the unsorted RequirementLevels.
				var radio = new RadioButtonFieldViewModel
				{
					RadioGroup = _uniquePointRadioGroup,
					Value = index == selectedIndex,
					Data = requirementLevel,
					Parent = this
				};
				radio.PropertyChanged += OnInputPropertyChanged;
				PointList.Add(radio);
			}
		}

		public string ImportanceLevel { get => _importanceLevel; set => SetProperty(ref _importanceLevel, value); }

		private void SetResponseRevisions()
		{
			ResponseRevisions.Clear();

			if (_currentSupplierResponses == null)
			{
				return;
			}

			// The loop starts at 1, so the first entry of the supplier's revision list is left
			// out; three revisions yield two entries here.
			for (var i = 1; i < _currentSupplierResponses.ResponseRevisions.Count; i++)
			{
				ResponseRevisions.Add(_currentSupplierResponses.ResponseRevisions[i]);
			}
		}

		public PTRFQResponseViewModel LatestRevision { get => _latestRevision; set => SetProperty(ref _latestRevision, value); }

		private void GoToSupplierAction(PTRespondingCompanyViewModel aSupplier)
		{
			CheckPendingChangesBeforeAction(() =>
			{
				SetSuppliers(aSupplier);
			});
		}

		private void CheckPendingChangesBeforeAction(Action anAction)
		{
			if (!HasPendingChanges)
			{
				anAction?.Invoke();
				return;
			}

			var warningViewModel = new WarningDialogViewModel
			{
				Title = LocStrings.Warning_UnsavedChanges_Title,
				Message = LocStrings.Warning_UnsavedEvaluation_Message
			};

			warningViewModel.AddButtons(new ButtonCommandModel[]{
				new ButtonCommandModel(
					LocStrings.UnsavedChanges_Button_SaveContinue,
					new RelayCommand(() =>
					{
						// Saving runs before the action, so the inputs are written into the
						// current supplier's revision before navigation replaces that supplier or
						// demand.
						SaveResponse();
						anAction?.Invoke();
						_windowViewModel.Dialogs.Remove(warningViewModel);
					})
				),
				new ButtonCommandModel(
					LocStrings.UnsavedChanges_Button_ContinueWithoutSaving,
					new RelayCommand(() =>
					{
						anAction?.Invoke();
						_windowViewModel.Dialogs.Remove(warningViewModel);
					})
				),
				new ButtonCommandModel(
					LocStrings.CommonButton_Cancel,
					new RelayCommand(() =>
					{
						_windowViewModel.Dialogs.Remove(warningViewModel);
					})
				)
			});
			_windowViewModel.Dialogs.Add(warningViewModel);
		}

		private void GoToDemandAction(PTFunctionalDemandViewModel aDemand)
		{
			CheckPendingChangesBeforeAction(() =>
			{
				SetDemand(aDemand);
			});
		}

		public ICommand GoToSupplierCommand { get; }
		public ICommand CloseCommand { get; }

		public IPTCommand SaveCommand { get; }
		public ICommand GoToDemandCommand { get; }

		/// <summary>
		/// True only when more than one company is applicable, which is the same set that supplier
		/// navigation cycles through.
		/// </summary>
		public bool HasMultipleSuppliers
		{
			get
			{
				return _currentProject.RespondingCompanies.Count(c => c.IsApplicable) > 1;
			}
		}
		public bool HasMultipleDemands
		{
			get
			{
				return _demand != _nextDemand;
			}
		}

		public PTFunctionalDemandViewModel PreviousDemand { get => _previousDemand; set => SetProperty(ref _previousDemand, value); }

		private bool HasPendingChanges
		{
			get
			{
				// Without a response list or latest revision nothing can be saved, so nothing counts as pending.
				if (CurrentSupplierResponses?.LatestRevision == null)
				{
					return false;
				}
				var selectedPoints = PointList.FirstOrDefault(radio => radio.Value);
				// The index is found by reference in the unsorted RequirementLevels, matching the
				// way SaveResponse stores ComplianceIndex.
				var index = _demand.RequirementLevels.FindIndex(d => (object)d == selectedPoints?.Data);

				var savedCompliance = CurrentSupplierResponses.ComplianceIndex;
				return _isMarkedAsDone.Value != CurrentSupplierResponses.LatestRevision.IsEvaluationDone
				|| index != savedCompliance
				|| !FeedbackAndMotivation.Value.IsTantamount(CurrentSupplierResponses.LatestRevision.PublicResponseToDemand)
				|| !InternalNotes.Value.IsTantamount(CurrentSupplierResponses.LatestRevision.InternalNotes)
				;
			}
		}

		private void SaveAction()
		{

			SaveResponse();
		}

		private void SaveResponse()
		{
			// This requires a checked radio, because First throws when none is checked. The stored
			// value is the level's position in the unsorted RequirementLevels, which SetPointList
			// later maps back to a sorted position.
			var pointIndex = _demand.RequirementLevels.IndexOf((RequirementLevelViewModel)PointList.First(c => c.Value).Data);

			_currentSupplierResponses.LatestRevision.ComplianceIndex = pointIndex;

			_currentSupplierResponses.LatestRevision.PublicResponseToDemand = FeedbackAndMotivation.Value;
			_currentSupplierResponses.LatestRevision.InternalNotes = InternalNotes.Value;
			_currentSupplierResponses.LatestRevision.IsEvaluationDone = _isMarkedAsDone.Value;
			// After writing, the inputs equal the revision, so the pending flag and Save's enabled
			// state are re-evaluated.
			NotifyPropertyChanged(nameof(HasPendingChanges));
			SaveCommand.OnCanExecuteChanged();
		}

		/// <summary>
		/// Serves the text fields, the done flag and every radio; any property change re-evaluates
		/// pending changes and whether Save is available.
		/// </summary>
		private void OnInputPropertyChanged(object aSender, PropertyChangedEventArgs someArgs)
		{
			NotifyPropertyChanged(nameof(HasPendingChanges));
			SaveCommand.OnCanExecuteChanged();
		}
	}
}
