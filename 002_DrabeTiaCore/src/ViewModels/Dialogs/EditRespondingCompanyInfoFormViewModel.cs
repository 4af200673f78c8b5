/*
 * Edits a responding company's name, nickname, three identifiers, additional info and two contacts
 * within a procurement project. The constructor copies the company's current values into fields
 * and contact editors, then subscribes to all eight inputs so that each change re-raises
 * HasPendingChanges and refreshes the save command. Saving is possible only while the name is
 * non-blank and something differs from the source. Save first requires at least one identifier and
 * rejects any identifier shared with another company in the project. Only then does it write the
 * values back, refresh the save state and run the close action.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Input;
using DrabeTia.Core.Helpers;
using DrabeTia.Core.Localization;
using DrabeTia.Core.Models;
using DrabeTia.Core.MVVM;
using DrabeTia.Core.ViewModels.Forms;
using DrabeTia.Core.ViewModels.Forms.Fields;
using DrabeTia.Core.ViewModels.PTViewModels;

namespace DrabeTia.Core.ViewModels.Dialogs
{
	public sealed class EditRespondingCompanyInfoFormViewModel : FormViewModel
	{
		/// <summary>
		/// Used only to scan the project's other responding companies for duplicate identifiers.
		/// </summary>
		private readonly PTProcurementProjectViewModel _project;
		/// <summary>
		/// The source being edited: the fields are compared against it for pending changes and
		/// written back to it on save.
		/// </summary>
		private readonly PTRespondingCompanyViewModel _respondingCompany;

		public StringFieldViewModel CompanyName { get; } = new StringFieldViewModel()
		{
			Label = LocStrings.ContactInfo_Label_CompanyName,
		};

		public StringFieldViewModel CompanyNickname { get; } = new StringFieldViewModel()
		{
			Label = LocStrings.ContactInfo_Label_CompanyNickname,
		};

		public StringFieldViewModel VATNumber { get; } = new StringFieldViewModel()
		{
			Label = LocStrings.ContactInfo_Label_VATNr,
		};

		public StringFieldViewModel DUNSNumber { get; } = new StringFieldViewModel()
		{
			Label = LocStrings.ContactInfo_Label_DUNSNr,
		};

		public StringFieldViewModel CompanyRegNumber { get; } = new StringFieldViewModel()
		{
			Label = LocStrings.ContactInfo_Label_CompanyRegNr,
		};

		public StringFieldViewModel AdditionalInfo { get; } = new StringFieldViewModel()
		{
			Label = LocStrings.ContactInfo_Label_AdditionalRequestedInformation
		};

		public EditSupplierContactViewModel ContractSignee { get; private set; }

		public EditSupplierContactViewModel BidManager { get; private set; }

		private bool HasPendingChanges
		{
			get
			{
				// Example: a blank name gives false whatever else changed; with name "Acme"
				// matching the source and nothing else differing, it is false, while editing only
				// the nickname makes it true.
				return !string.IsNullOrWhiteSpace(CompanyName.Value) && 
					(!CompanyName.Value.IsTantamount(_respondingCompany.CompanyName) || 
					!CompanyNickname.Value.IsTantamount(_respondingCompany.CompanyNickname) || 
					!VATNumber.Value.IsTantamount(_respondingCompany.VATNumber) || 
					!DUNSNumber.Value.IsTantamount(_respondingCompany.DUNSNumber) || 
					!CompanyRegNumber.Value.IsTantamount(_respondingCompany.CompanyRegNumber) || 
					!AdditionalInfo.Value.IsTantamount(_respondingCompany.AdditionalInfo) ||
					ContractSignee.HasPendingChanges ||
					BidManager.HasPendingChanges);
			}
		}

		public ICommand CloseCommand { get; }

		public IPTCommand SaveCommand { get; }

		/// <summary>
		/// The ref parameter is only read into _project and never assigned, so the caller's
		/// variable stays unchanged.
		/// </summary>
		public EditRespondingCompanyInfoFormViewModel(ref PTProcurementProjectViewModel aProject, PTRespondingCompanyViewModel aRespondingCompany, Action aCloseAction)
		{
			// Only the six string fields are registered; the two contact editors are tracked
			// separately below.
			RegisterFields(
				CompanyName,
				CompanyNickname,
				VATNumber,
				DUNSNumber,
				CompanyRegNumber,
				AdditionalInfo);

			_project = aProject;
			_respondingCompany = aRespondingCompany;

			SetCompanyInfo(aRespondingCompany);

			CloseCommand = new RelayCommand(aCloseAction);
			SaveCommand = new RelayCommand(
				anExecuteAction: SaveAction,
				aCanExecuteAction: () => HasPendingChanges);
		}

		private void SetCompanyInfo(PTRespondingCompanyViewModel aCompanyResponse)
		{
			CompanyName.Value = aCompanyResponse.CompanyName;
			CompanyNickname.Value = aCompanyResponse.CompanyNickname;
			VATNumber.Value = aCompanyResponse.VATNumber;
			DUNSNumber.Value = aCompanyResponse.DUNSNumber;
			CompanyRegNumber.Value = aCompanyResponse.CompanyRegNumber;
			AdditionalInfo.Value = aCompanyResponse.AdditionalInfo;
			// Both contact editors are parented to this form and compare against the source
			// contacts passed in.
			ContractSignee = new EditSupplierContactViewModel(aCompanyResponse.ContractSignee)
			{
				Parent = this
			};
			BidManager = new EditSupplierContactViewModel(aCompanyResponse.BidManager)
			{
				Parent = this
			};

			// Listeners are attached only after every value is copied, so the initial load fires
			// no handler; this matters because SaveCommand is still unassigned at this point in
			// the constructor.
			AddPropertyChangedListeners();
		}

		private void AddPropertyChangedListeners()
		{
			CompanyName.PropertyChanged += OnInputPropertyChanged;
			CompanyNickname.PropertyChanged += OnInputPropertyChanged;
			VATNumber.PropertyChanged += OnInputPropertyChanged;
			DUNSNumber.PropertyChanged += OnInputPropertyChanged;
			CompanyRegNumber.PropertyChanged += OnInputPropertyChanged;
			AdditionalInfo.PropertyChanged += OnInputPropertyChanged;
			ContractSignee.PropertyChanged += OnInputPropertyChanged;
			BidManager.PropertyChanged += OnInputPropertyChanged;
		}

		private void OnInputPropertyChanged(object aSender, PropertyChangedEventArgs someArgs)
		{
			NotifyPropertyChanged(nameof(HasPendingChanges));
			SaveCommand.OnCanExecuteChanged();
		}

		private void SaveAction()
		{
			// Missing identifiers are checked before duplicates; each failure shows its own dialog
			// and returns before anything is written.
			ValidStatus status = ValidateData();
			if (status == ValidStatus.InvalidMissingInfo)
			{
				ShowMissingInfoErrorDialog();
				return;
			}

			if (status == ValidStatus.InvalidDuplicateCompany)
			{
				ShowExistingCompanyErrorDialog();
				return;
			}

			_respondingCompany.CompanyName = CompanyName.Value;
			_respondingCompany.CompanyNickname = CompanyNickname.Value;
			_respondingCompany.VATNumber = VATNumber.Value;
			_respondingCompany.DUNSNumber = DUNSNumber.Value;
			_respondingCompany.CompanyRegNumber = CompanyRegNumber.Value;
			_respondingCompany.AdditionalInfo = AdditionalInfo.Value;
			// Each contact editor writes its own values back to its source contact.
			ContractSignee.ApplyValuesToSource();
			BidManager.ApplyValuesToSource();

			// After the write-back the fields match the source, so re-raising these notifications
			// disables Save before the close action runs.
			NotifyPropertyChanged(nameof(HasPendingChanges));
			SaveCommand.OnCanExecuteChanged();
			CloseCommand.Execute(null);
		}

		private ValidStatus ValidateData()
		{
			// Example: VAT "", DUNS "  " and registration number null yield InvalidMissingInfo;
			// any one non-blank identifier passes this check.
			if (string.IsNullOrWhiteSpace(VATNumber.Value) &&
			    string.IsNullOrWhiteSpace(DUNSNumber.Value) &&
			    string.IsNullOrWhiteSpace(CompanyRegNumber.Value))
			{
				return ValidStatus.InvalidMissingInfo;
			}

			if (HasExistingCompany())
			{
				return ValidStatus.InvalidDuplicateCompany;
			}

			return ValidStatus.Valid;
		}

		private enum ValidStatus
		{
			Valid,
			InvalidMissingInfo,
			InvalidDuplicateCompany
		}

		private void ShowExistingCompanyErrorDialog()
		{
			GetRoot().DialogHelper.ShowError(GetWindowViewModel(), 
				LocStrings.Error_EditCompanyInfo_Title, 
				LocStrings.Error_EditCompanyInfo_DuplicateCompany);
		}

		private void ShowMissingInfoErrorDialog()
		{
			// The three identifier labels become a bulleted list argument of the message, which is
			// resolved to text and shown as the error's details.
			List<object> vatNumberList = new List<object>()
			{
				LocStrings.ContactInfo_Label_VATNr,
				LocStrings.ContactInfo_Label_CompanyRegNr,
				LocStrings.ContactInfo_Label_DUNSNr
			};
			PTMessage message = new PTMessage(LocStrings.TenderImport_Validation_MissingInformation_Multi, new object[]
			{
				new LocStringListObject()
				{
					Prefix = LocStrings.LocString_Format_ListBullet,
					VarArgs = vatNumberList
				}
			});
			string resolvedErrorMessage = GetRoot().LanguageManager.Resolve(message.LocString, message.LocStringArgs);

			GetRoot().DialogHelper.ShowError
            (
                GetWindowViewModel(), 
				LocStrings.Error_EditCompanyInfo_Title, 
				LocStrings.Error_CommonForm_MissingRequired, 
				resolvedErrorMessage
            );
		}
		
		private bool HasExistingCompany()
		{
			bool hasVatNumber = !string.IsNullOrWhiteSpace(VATNumber.Value);
			bool hasDUNSNumber = !string.IsNullOrWhiteSpace(DUNSNumber.Value);
			bool hasCompanyRegNumber = !string.IsNullOrWhiteSpace(CompanyRegNumber.Value);
			// The edited company itself is skipped by PTUniqueID; a match on any one non-blank
			// identifier counts as a duplicate. Blank identifiers are never compared, so two
			// companies that both lack a VAT number do not clash. Example: DUNS "123" with another
			// company's DUNS matching "123" returns true.
			foreach (PTRespondingCompanyViewModel entryPoint in _project.RespondingCompanies)
			{
				if (entryPoint.PTUniqueID != _respondingCompany.PTUniqueID)
				{
					if (hasVatNumber && entryPoint.VATNumber.IsTantamount(VATNumber.Value))
					{
						return true;
					}

					if (hasDUNSNumber && entryPoint.DUNSNumber.IsTantamount(DUNSNumber.Value))
					{
						return true;
					}

					if (hasCompanyRegNumber && entryPoint.CompanyRegNumber.IsTantamount(CompanyRegNumber.Value))
					{
						return true;
					}
				}
			}

			return false;
		}
	}
}
