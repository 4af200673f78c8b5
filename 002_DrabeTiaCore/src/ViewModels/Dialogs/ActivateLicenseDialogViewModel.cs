/*
 * Runs a license activation dialog in which the user enters a license key and an activation code,
 * and the activate command is enabled only while both are non-blank. That state is re-checked
 * whenever either field raises PropertyChanged. Activation asks the root's license helper to
 * decode the code, then checks the key for the Basic feature. On success it saves the license and
 * shows an alert whose OK button closes the alert, this dialog and then runs the caller's
 * completion action. A failed check or any exception shows the same error dialog, and two extra
 * commands copy the license key or the machine key to the clipboard.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using DrabeTia.Core.Helpers;
using DrabeTia.Core.Localization;
using DrabeTia.Core.Models;
using DrabeTia.Core.MVVM;
using DrabeTia.Core.Types;
using DrabeTia.Core.ViewModels.Forms.Fields;

namespace DrabeTia.Core.ViewModels.Dialogs
{
	public sealed class ActivateLicenseDialogViewModel : DialogViewModel
	{
		/// <summary>
		/// Wraps the caller's completion action; it runs only from the success alert's OK button,
		/// after both dialogs are closed.
		/// </summary>
		private readonly IPTCommand ActivationCompletedCommand = null;

		public PTHyperlink LicenseActivationLink
		{
			get
			{
				IRoot root = GetRoot();
				// A new hyperlink is built on every read from the current settings URL; the Uri
				// constructor throws if that setting is not a valid absolute URI.
				return new PTHyperlink(root, new Uri(root.ApplicationViewModel.AppSettings.LicenseActivationUrl), null);
			}
		}

		public StringFieldViewModel LicenseKey { get; } = new StringFieldViewModel()
		{
			Label = LocStrings.Settings_ProductLicense_Label_EnterLicense,
		};

		public StringFieldViewModel ActivationCode { get; } = new StringFieldViewModel()
		{
			Label = LocStrings.Settings_ProductLicense_Label_ActivationCode,
		};

		public string MachineKey
		{
			get { return GetRoot().LicenseHelper.MachineKey; }
		}

		public ICommand CopyLicenseKeyToClipBoardCommand { get; }

		public ICommand CopyMachineKeyToClipBoardCommand { get; }

		public IPTCommand ActivateLicenseCommand { get; }

		public ICommand CloseCommand { get; }

		public ActivateLicenseDialogViewModel(string aLicenseKey, Action anActivationCompletedAction)
		{
			// Set before the PropertyChanged handler is attached below, so this prefill triggers
			// no can-execute notification.
			LicenseKey.Value = aLicenseKey;

			ActivationCompletedCommand = new RelayCommand(anActivationCompletedAction);
			CopyLicenseKeyToClipBoardCommand = new RelayCommand(CopyLicenseKeyToClipBoardAction);
			CopyMachineKeyToClipBoardCommand = new RelayCommand(CopyMachineKeyToClipBoardAction);

			ActivateLicenseCommand = new RelayCommand(
				anExecuteAction: ActivateLicenseAction,
				aCanExecuteAction: delegate
				{
					// Example: key "ABC" with activation code "   " gives false, and so does a
					// blank key with any code.
					return !string.IsNullOrWhiteSpace(ActivationCode.Value) && !string.IsNullOrWhiteSpace(LicenseKey.Value);
				});

			CloseCommand = new RelayCommand(CloseAction);

			LicenseKey.Parent = this;
			LicenseKey.PropertyChanged += OnInputChanged;

			ActivationCode.Parent = this;
			ActivationCode.PropertyChanged += OnInputChanged;
		}

		private void OnInputChanged(object aSender, PropertyChangedEventArgs someArgs)
		{
			// Any property change on either field triggers a re-query, not only a change to Value.
			ActivateLicenseCommand.OnCanExecuteChanged();
		}

		private void CopyLicenseKeyToClipBoardAction()
		{
			Clipboard.SetText(LicenseKey.Value);
		}

		private void CopyMachineKeyToClipBoardAction()
		{
			Clipboard.SetText(MachineKey);
		}

		private void ActivateLicenseAction()
		{
			try
			{
				PTLicenseHelper licenseHelper = GetRoot().LicenseHelper;
				// Decoding runs before the validity check and before LicenseData is read; if it
				// throws, the catch below shows the error together with the exception.
				licenseHelper.DecodeActivationCode(ActivationCode.Value);

				if (licenseHelper.HasValidLicense(LicenseKey.Value, FeatureType.Basic))
				{
					SaveLicense(licenseHelper.LicenseData);
				}
				else
				{
					ShowError();
				}
			}
			catch (Exception e)
			{
				ShowError(e);
			}
		}

		private void CloseAction()
		{
			Close();
		}

		private void SaveLicense(PTLicenseData someLicenseData)
		{
			// Stores the key as typed, while the expiration date and activation code come from the
			// helper's license data rather than from the input field.
			GetRoot().LicenseHelper.SaveLicense(
				LicenseKey.Value,
				someLicenseData.ExpirationDate,
				someLicenseData.ActivationCode);

			ShowSuccessMessage();
		}

		private void ShowSuccessMessage()
		{
			WindowViewModel wvm = GetWindowViewModel();
			AlertDialogViewModel alertDialog = new AlertDialogViewModel(
				LocStrings.Message_ProductLicense_Activated_Title,
				LocStrings.Message_ProductLicense_Activated_Message,
				delegate(AlertDialogViewModel anAlertDialog)
				{
					anAlertDialog.Close();
					// Order matters: the alert closes first, then this dialog, and only then does
					// the caller's completion action run.
					CloseCommand.Execute(null);
					ActivationCompletedCommand.Execute(null);
				});
			wvm.ShowDialog(alertDialog);
		}

		private void ShowError(Exception anException = null)
		{
			// Both failure paths show the same title and message; only the catch path passes an
			// exception.
			GetRoot().DialogHelper.ShowError(GetWindowViewModel(),
				LocStrings.Error_InvalidActivationCode,
				LocStrings.Error_ProductLicense_InvalidActivationCode_Message, anException);
		}
	}
}
