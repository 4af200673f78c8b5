/*
 * Drives a form that evaluates one demand against one responding supplier's latest response
 * revision, with stepping between applicable suppliers and between demands in the evaluation
 * hierarchy. The constructor registers the three input fields, wires the commands, builds a map of
 * localized compliance labels and then calls SetDemand. SetDemand fills the demand texts and calls
 * SetSuppliers, which loads the supplier's latest revision into the editable fields and rebuilds
 * the compliance radio buttons. Each edit raises OnInputPropertyChanged, which re-evaluates
 * HasPendingChanges and whether Save is enabled. Navigation and cancel pass through
 * CheckPendingChangesBeforeAction, and saving writes the field values back into the latest
 * revision.
 */
using DrabeTia.Core.Data;
using DrabeTia.Core.Helpers;
using DrabeTia.Core.Localization;
using DrabeTia.Core.Managers;
using DrabeTia.Core.Models;
using DrabeTia.Core.MVVM;
using DrabeTia.Core.ViewModels.Forms.Fields;
using DrabeTia.Core.ViewModels.PTViewModels;
using DrabeTia.Core.ViewModels.Proxies;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;

namespace DrabeTia.Core.ViewModels.Dialogs
{
	public sealed class EvaluateDemandFormViewModel : Forms.FormViewModel
	{
		#region Private
		/// <summary>
		/// Static, so every compliance button of every instance shares one group name, and the Guid
		/// keeps that name distinct from other radio groups.
		/// </summary>
		private static readonly string _uniqueComplianceRadioGroup = Guid.NewGuid().ToString();

		private readonly WindowViewModel _windowViewModel;
		private PTDemandViewModel _demand;
		private PTRespondingCompanyViewModel _previousSupplier;
		private PTRespondingCompanyViewModel _currentSupplier;
		private PTRespondingCompanyViewModel _nextSupplier;
		private PTRFQSingleCompanyResponseListViewModel<PTRFQResponseViewModel, PTRFQResponseRevisionProxy> _currentSupplierResponses;
		private PTProcurementProjectViewModel _currentProject;
		private string _demandStatement;
		private string _importanceLevel;
		private string _personResponsible;
		private string _demandDescription;
		private string _demandAttachements;
		private string _demandCommentInstructionForSupplier;
		private string _demandAttachementInstructionForSupplier;
		private PTDemandViewModel _previousDemand;
		private PTDemandViewModel _nextDemand;
		/// <summary>
		/// Keys are the language manager's resolved texts for the four compliance words, and values
		/// are the radio button labels. SetComplianceList looks up each option key of the demand
		/// here, so a key that is not among these texts throws KeyNotFoundException.
		/// </summary>
		private readonly Dictionary<string, LocString> _complianceTypes;

		private Forms.Fields.BoolFieldViewModel _isMarkedAsDone = new Forms.Fields.BoolFieldViewModel()
		{
			Label = LocStrings.CommonLabel_Done,
			Value = false,
			Tooltip = LocStrings.TenderEvaluation_Common_ToggleIsEvaluationDone_Tooltip
		};
		#endregion //Private


		#region Public
		/// <summary>
		/// Backing field of LatestRevision; assigning it directly skips the change notification
		/// that the property setter raises.
		/// </summary>
		public PTRFQResponseViewModel _latestRevision;
		#endregion //Public


		#region Properties
		public PTRFQSingleCompanyResponseListViewModel<PTRFQResponseViewModel, PTRFQResponseRevisionProxy> CurrentSupplierResponses
		{
			get => _currentSupplierResponses;
			set => SetProperty(ref _currentSupplierResponses, value);
		}

		/// <summary>
		/// Previous supplier of the current supplier. Loops around the list of suppliers.
		/// </summary>
		public PTRespondingCompanyViewModel PreviousSupplier
		{
			get => _previousSupplier;
			set => SetProperty(ref _previousSupplier, value);
		}

		/// <summary>
		/// Supplier currently shown on the form.
		/// </summary>
		public PTRespondingCompanyViewModel CurrentSupplier
		{
			get => _currentSupplier;
			set => SetProperty(ref _currentSupplier, value);
		}

		/// <summary>
		/// Next supplier of the current supplier. Loops around the list of suppliers.
		/// </summary>
		public PTRespondingCompanyViewModel NextSupplier
		{
			get => _nextSupplier;
			set => SetProperty(ref _nextSupplier, value);
		}

		/// <summary>
		/// Demand currently shown on the form.
		/// </summary>
		public PTDemandViewModel Demand
		{
			get => _demand;
			set => SetProperty(ref _demand, value);
		}

		/// <summary>
		/// Title of the demand.
		/// </summary>
		public string DemandStatement
		{
			get => _demandStatement;
			set => SetProperty(ref _demandStatement, value);
		}

		public Forms.Fields.BoolFieldViewModel IsMarkedAsDone
		{
			get => _isMarkedAsDone;
			set => SetProperty(ref _isMarkedAsDone, value);
		}

		/// <summary>
		/// ComplianceType name of the demand.
		/// </summary>
		public string ImportanceLevel
		{
			get => _importanceLevel;
			set => SetProperty(ref _importanceLevel, value);
		}

		/// <summary>
		/// Person responsible of the demand.
		/// </summary>
		public string PersonResponsible
		{
			get => _personResponsible;
			set => SetProperty(ref _personResponsible, value);
		}

		/// <summary>
		/// Detailed description of the demand.
		/// </summary>
		public string DemandDescription
		{
			get => _demandDescription;
			set => SetProperty(ref _demandDescription, value);
		}

		/// <summary>
		/// Attachements of the demand.
		/// </summary>
		public string DemandAttachements
		{
			get => _demandAttachements;
			set => SetProperty(ref _demandAttachements, value);
		}

		/// <summary>
		/// Comment instruction for supplier of the demand.
		/// </summary>
		public string DemandCommentInstructionForSupplier
		{
			get => _demandCommentInstructionForSupplier;
			set => SetProperty(ref _demandCommentInstructionForSupplier, value);
		}

		/// <summary>
		/// Attachment instruction for supplier of the demand.
		/// </summary>
		public string DemandAttachementInstructionForSupplier
		{
			get => _demandAttachementInstructionForSupplier;
			set => SetProperty(ref _demandAttachementInstructionForSupplier, value);
		}

		/// <summary>
		/// Latest response to do a final update for.
		/// </summary>
		public PTRFQResponseViewModel LatestRevision
		{
			get => _latestRevision;
			set => SetProperty(ref _latestRevision, value);
		}

		public ObservableCollection<PTRFQResponseRevisionProxy> ResponseRevisions { get; set; } = new ObservableCollection<PTRFQResponseRevisionProxy>();

		public ObservableCollection<RadioButtonFieldViewModel> ComplianceList { get; set; } = new ObservableCollection<RadioButtonFieldViewModel>();

		/// <summary>
		/// Counts only applicable companies, the same filter SetPreviousAndNextSuppliers uses, so
		/// non-applicable suppliers never make supplier navigation available.
		/// </summary>
		public bool HasMultipleSuppliers => _currentProject.RespondingCompanies.Count(c => c.IsApplicable) > 1;

		/// <summary>
		/// False when the demand found after the current one in the flat hierarchy is the current
		/// demand itself, so stepping would land on the same demand.
		/// </summary>
		public bool HasMultipleDemands => _demand != _nextDemand;

		public Forms.Fields.StringFieldViewModel FeedbackAndMotivation { get; } = new Forms.Fields.StringFieldViewModel()
		{
			Label = LocStrings.DemandTable_Header_FeedbackMotivation,
		};

		public Forms.Fields.StringFieldViewModel InternalComment { get; } = new Forms.Fields.StringFieldViewModel()
		{
			Label = LocStrings.TenderEvaluation_Label_InternalNotes,
		};

		/// <summary>
		/// Demand above the current demand based on the flattened hierarchy in the Tender Evaluation window.
		/// </summary>
		public PTDemandViewModel PreviousDemand
		{
			get => _previousDemand;
			set => SetProperty(ref _previousDemand, value);
		}

		/// <summary>
		/// Demand below the current demand based on the flattened hierarchy in the Tender Evaluation window.
		/// </summary>
		public PTDemandViewModel NextDemand
		{
			get => _nextDemand;
			set => SetProperty(ref _nextDemand, value);
		}

		/// <summary>
		/// Determines if there are changes to the supplier that need saving.
		/// </summary>
		private bool HasPendingChanges
		{
			get
			{
				// With no supplier selected or no latest revision there is nothing to compare, so the
				// form never reports changes and Save stays disabled.
				if (CurrentSupplierResponses?.LatestRevision == null) return false;

				RadioButtonFieldViewModel selectedCompliance = ComplianceList.FirstOrDefault(c => c.Value);
				// -1 means no selection, which is the same value SaveResponse stores when no
				// button is checked.
				int selectedComplianceIndex = selectedCompliance == null ? -1 : (int)selectedCompliance.Data;
				// Texts are compared with IsTantamount rather than plain equality.
				bool hasPendingChanges = this.IsMarkedAsDone.Value != _currentSupplierResponses.LatestRevision.IsEvaluationDone
							|| selectedComplianceIndex != _currentSupplierResponses.LatestRevision.ComplianceIndex
							|| !FeedbackAndMotivation.Value.IsTantamount(_currentSupplierResponses.LatestRevision.PublicResponseToDemand)
							|| !InternalComment.Value.IsTantamount(_currentSupplierResponses.LatestRevision.InternalNotes);

				return hasPendingChanges;
			}
		}
		#endregion //Properties

		#region Commands
		public ICommand GoToSupplierCommand { get; }
		public ICommand CancelCommand { get; }
		public IPTCommand SaveCommand { get; }
		public ICommand GoToDemandCommand { get; }
		#endregion //Commands
		/// <summary>
		/// The project is only read and stored, even though it is passed by ref. If no company
		/// matches aSelectedCompanyId, CurrentSupplier stays null and the form opens with no
		/// responses, no supplier neighbours and Save disabled. SetDemand must come last because it
		/// reads _currentProject, _windowViewModel's root data and _complianceTypes.
		/// </summary>
		public EvaluateDemandFormViewModel(WindowViewModel aWindowVM, ref PTProcurementProjectViewModel aProject, PTDemandViewModel aDemand, int aSelectedCompanyId, Action aCancelAction) : base()
		{
			RegisterFields(new Forms.Fields.FormFieldViewModel[]
				   {
						IsMarkedAsDone,
						FeedbackAndMotivation,
						InternalComment,
				   });
			_windowViewModel = aWindowVM;
			_currentProject = aProject;
			CurrentSupplier = _currentProject.RespondingCompanies.FirstOrDefault(c => c.PTUniqueID == aSelectedCompanyId);

			// The caller's cancel action runs only after the unsaved-changes check. Save is
			// enabled only while the fields differ from the latest revision.
			CancelCommand = new RelayCommand(() => CheckPendingChangesBeforeAction(aCancelAction));
			SaveCommand = new RelayCommand(SaveAction, () => HasPendingChanges);
			GoToSupplierCommand = new RelayCommand<PTRespondingCompanyViewModel>(GoToSupplierAction);
			GoToDemandCommand = new RelayCommand<PTDemandViewModel>(GoToDemandAction);

			
			ILanguageManager langManager = aWindowVM.GetRoot().LanguageManager;
			_complianceTypes = new Dictionary<string, LocString>()
			{
				{
					langManager.Resolve(LocStrings.Fully),LocStrings.TenderEvaluation_Compliance_FullyCompliant
				},
				{
					langManager.Resolve(LocStrings.Mainly), LocStrings.TenderEvaluation_Compliance_MainlyCompliant
				},
				{
					langManager.Resolve(LocStrings.Partly), LocStrings.TenderEvaluation_Compliance_PartlyCompliant
				},
				{
					langManager.Resolve(LocStrings.None), LocStrings.TenderEvaluation_Compliance_NonCompliant
				},

			};

			SetDemand(aDemand);
		}

		/// <summary>
		/// Removes before it adds again on every supplier load, so each field holds at most one
		/// subscription. SetSupplierProperties brackets its value loading with these calls so that
		/// loading is not reported as an edit.
		/// </summary>
		private void SetSupplierPropertyChangesActiveStatus(bool shouldActive)
		{
			if (shouldActive)
			{
				FeedbackAndMotivation.PropertyChanged += OnInputPropertyChanged;
				IsMarkedAsDone.PropertyChanged += OnInputPropertyChanged;
				InternalComment.PropertyChanged += OnInputPropertyChanged;
			}
			else
			{
				FeedbackAndMotivation.PropertyChanged -= OnInputPropertyChanged;
				IsMarkedAsDone.PropertyChanged -= OnInputPropertyChanged;
				InternalComment.PropertyChanged -= OnInputPropertyChanged;
			}
		}

		/// <summary>
		/// Demand is assigned first because GetComplianceType, SetSuppliers and
		/// SetPreviousAndNextDemands all read _demand. The current supplier is kept and its
		/// responses are reloaded for the new demand.
		/// </summary>
		private void SetDemand(PTDemandViewModel aDemand)
		{
			IRoot root = aDemand.GetRoot();
			Demand = aDemand;
			ImportanceLevel = new PTDemandHelper(root).GetComplianceType(_currentProject.Project, _demand.Demand);
			DemandStatement = _demand.Title;
			SetSuppliers(CurrentSupplier);
			PersonResponsible = _demand.PersonResponsible?.FullName;
			DemandDescription = _demand.DetailedDescription;
			DemandAttachements = _demand.AttachmentsToTenders;
			DemandCommentInstructionForSupplier = _demand.CommentDescription;
			DemandAttachementInstructionForSupplier = _demand.AttachmentDescription;
			SetPreviousAndNextDemands(root);
		}

		private void SetSuppliers(PTRespondingCompanyViewModel aCurrentSupplier)
		{
			CurrentSupplier = aCurrentSupplier;
			// Responses come from the demand's own response collection, so keeping the same
			// supplier but changing the demand loads a different response list.
			CurrentSupplierResponses = CurrentSupplier == null ? null : _demand.RFQResponses.GetSingleCompanyResponseList(CurrentSupplier.PTUniqueID);
			SetPreviousAndNextSuppliers();
			SetSupplierProperties();
			SetComplianceList();
		}

		private void SetPreviousAndNextSuppliers()
		{
			if (CurrentSupplier == null)
			{
				PreviousSupplier = null;
				NextSupplier = null;
				return;
			}

			// For a current supplier that is not applicable, IndexOf returns -1, so the neighbour
			// lookups below use indexes -2 and 0.
			List<PTRespondingCompanyViewModel> suppliers = _currentProject.RespondingCompanies.Where(c => c.IsApplicable).ToList();
			if (suppliers.Any())
			{
				int supplierIndex = suppliers.IndexOf(CurrentSupplier);
				PreviousSupplier = suppliers.AtWrappedIndex(supplierIndex - 1);
				NextSupplier = suppliers.AtWrappedIndex(supplierIndex + 1);
			}
			else
			{
				PreviousSupplier = null;
				NextSupplier = null;
			}
		}

		private void SetPreviousAndNextDemands(IRoot aRoot)
		{
			PTDemandHelper demandHelper = new PTDemandHelper(aRoot);
			// Neighbours come from the tender evaluation's flat hierarchy proxy, relative to the
			// current demand.
			PreviousDemand = demandHelper.GetPreviousItemOfType<PTDemandViewModel>(_currentProject.TenderEvaluationSettings.FlatHierarchyProxy, _demand, true);
			NextDemand = demandHelper.GetNextItemOfType<PTDemandViewModel>(_currentProject.TenderEvaluationSettings.FlatHierarchyProxy, _demand, true);
		}

		/// <summary>
		/// Input handlers stay detached while the fields are overwritten, so loading stored values
		/// raises no pending-change notification. With no latest revision, both texts become null
		/// and Done becomes false, and that matches what HasPendingChanges treats as unchanged.
		/// </summary>
		private void SetSupplierProperties()
		{
			SetSupplierPropertyChangesActiveStatus(false);
			LatestRevision = _currentSupplierResponses?.LatestRevision;
			FeedbackAndMotivation.Value = LatestRevision?.PublicResponseToDemand;
			InternalComment.Value = LatestRevision?.InternalNotes;
			IsMarkedAsDone.Value = LatestRevision != null && LatestRevision.IsEvaluationDone;
			SetResponseRevisions();
			SetSupplierPropertyChangesActiveStatus(true);
		}

		private void SetComplianceList()
		{
			// Old buttons are detached from the handler and from this parent before they are
			// dropped, so buttons from a previous supplier or demand can no longer trigger
			// pending-change checks.
			while (ComplianceList.Any())
			{
				RadioButtonFieldViewModel compliance = ComplianceList.PopBack();
				compliance.PropertyChanged -= OnInputPropertyChanged;
				compliance.Parent = null;
			}

			// Stays -1 when there is no latest revision, so no button starts checked.
			int selectedComplianceIndex = -1;
			if (_currentSupplierResponses?.LatestRevision != null)
			{
				selectedComplianceIndex = _currentSupplierResponses.LatestRevision.ComplianceIndex;
			}

			// Each button's Data is its position in the demand's ComplianceOptions, and the
			// revision stores that position as ComplianceIndex. For example, a stored
			// ComplianceIndex of 2 checks the third option, so the order of the options defines
			// what a stored index means.
			for (int i = 0; i < _demand.ComplianceOptions.Count; i++)
			{
				KeyValuePair<string, int> complianceOption = _demand.ComplianceOptions[i];
				var compliance = new RadioButtonFieldViewModel()
				{
					Label = _complianceTypes[complianceOption.Key],
					RadioGroup = _uniqueComplianceRadioGroup,
					Value = i == selectedComplianceIndex,
					Data = i,
					Parent = this,
				};
				// Subscribed after the initializer has set Value, so the initial check state does
				// not count as an edit.
				compliance.PropertyChanged += OnInputPropertyChanged;
				ComplianceList.Add(compliance);
			}
		}

		private void SetResponseRevisions()
		{
			ResponseRevisions.Clear();
			if (_currentSupplierResponses == null)
				return;
			// Starts at 1, so the first entry of the supplier's revision list is not copied. A
			// list with a single revision leaves ResponseRevisions empty.
			for (int i = 1; i < _currentSupplierResponses.ResponseRevisions.Count; i++)
			{
				ResponseRevisions.Add(_currentSupplierResponses.ResponseRevisions[i]);
			}
		}

		private void GoToSupplierAction(PTRespondingCompanyViewModel aSupplier)
		{
			CheckPendingChangesBeforeAction(() =>
			{
				SetSuppliers(aSupplier);
			});
		}

		/// <summary>
		/// Returns before the user decides. With changes, the action is deferred into a warning
		/// dialog on the window and runs only if the user chooses save-and-continue or
		/// continue-without-saving, while the Cancel button only closes the dialog.
		/// </summary>
		private void CheckPendingChangesBeforeAction(Action anAction)
		{
			if (!HasPendingChanges)
			{
				anAction?.Invoke();
				return;
			}

			var warningViewModel = new WarningDialogViewModel()
			{
				Title = LocStrings.Warning_UnsavedChanges_Title,
				Message = LocStrings.Warning_UnsavedEvaluation_Message,
			};
			warningViewModel.AddButtons(new Forms.Commands.ButtonCommandModel(LocStrings.UnsavedChanges_Button_SaveContinue, new RelayCommand(() =>
			{
				// Saving runs before the action because supplier or demand navigation reloads the
				// fields from the stored revision, which would otherwise discard the edits.
				SaveResponse();
				anAction?.Invoke();
				_windowViewModel.Dialogs.Remove(warningViewModel);
			})),
			new Forms.Commands.ButtonCommandModel(LocStrings.UnsavedChanges_Button_ContinueWithoutSaving, new RelayCommand(() =>
				{
					// For navigation, the action reloads the fields from the stored revision, so
					// the unsaved edits are discarded.
					anAction?.Invoke();
					_windowViewModel.Dialogs.Remove(warningViewModel);
				})),
			new Forms.Commands.ButtonCommandModel(LocStrings.CommonButton_Cancel, new RelayCommand(() =>
			{
				_windowViewModel.Dialogs.Remove(warningViewModel);
			}))
			);
			_windowViewModel.Dialogs.Add(warningViewModel);
		}

		private void GoToDemandAction(PTDemandViewModel aDemand)
		{
			CheckPendingChangesBeforeAction(() =>
			{
				SetDemand(aDemand);
			});
		}

		private void SaveAction()
		{
			SaveResponse();
		}

		/// <summary>
		/// Requires a latest revision. It is reached only through the enabled Save command or
		/// through the warning dialog, and both exist only while HasPendingChanges is true, which
		/// implies the revision is not null. After the write the fields equal the revision, so the
		/// notifications below disable Save.
		/// </summary>
		private void SaveResponse()
		{
			RadioButtonFieldViewModel selectedCompliance = ComplianceList.FirstOrDefault(c => c.Value);
			_currentSupplierResponses.LatestRevision.ComplianceIndex = selectedCompliance == null ? -1 : (int)selectedCompliance.Data;
			_currentSupplierResponses.LatestRevision.PublicResponseToDemand = FeedbackAndMotivation.Value;
			_currentSupplierResponses.LatestRevision.InternalNotes = InternalComment.Value;
			_currentSupplierResponses.LatestRevision.IsEvaluationDone = IsMarkedAsDone.Value;
			NotifyPropertyChanged(nameof(HasPendingChanges));
			SaveCommand.OnCanExecuteChanged();
		}

		/// <summary>
		/// Reacts to any property change on a watched field or compliance button, not only to value
		/// changes, and lets HasPendingChanges decide whether anything really differs.
		/// </summary>
		private void OnInputPropertyChanged(object aSender, PropertyChangedEventArgs someArgs)
		{
			NotifyPropertyChanged(nameof(HasPendingChanges));
			SaveCommand.OnCanExecuteChanged();
		}
	}
}
