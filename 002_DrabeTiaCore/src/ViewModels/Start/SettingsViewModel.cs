using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using DrabeTia.Core.Data;
using DrabeTia.Core.Factories;
using DrabeTia.Core.Helpers;
using DrabeTia.Core.Localization;
using DrabeTia.Core.Models;
using DrabeTia.Core.MVVM;
using DrabeTia.Core.Types;
using DrabeTia.Core.ViewModels.Dialogs;
using DrabeTia.Core.ViewModels.Forms.Commands;
using DrabeTia.Core.ViewModels.Forms.Fields;
using IPTCommand = DrabeTia.Core.MVVM.IPTCommand;

namespace DrabeTia.Core.ViewModels.Start;

/// <summary>
/// ViewModel for the DrabeTia Settings (top-level navigation <see cref="StartTabItemViewModel"/>)
/// </summary>
public class SettingsViewModel : LocalizedViewModel
{
	private bool _isInitialized;
	private string _licenseKey;
	private string _activeLicenseKey;
	private DateTime? _activeLicenseDate;
	private bool _hasActiveLicense;
	private ComboBoxFieldViewModel _language;
	private ComboBoxFieldViewModel _backupPolicy;

	/// <summary>
	/// License key input field
	/// </summary>
	public string LicenseKey
	{
		get => _licenseKey;
		set
		{
			InputHelpers.SanitizeString(ref value);

			// Compares after sanitizing, so input that only differs in what SanitizeString strips
			// does not raise a change or re-evaluate the command.
			if (!_licenseKey.IsTantamount(value))
			{
				SetProperty(ref _licenseKey, value);
				
				// Retrigger command validation
				OpenActivateLicenseDialogCommand.OnCanExecuteChanged();
			}
		}
	}

	/// <summary>
	/// Textbox should have initial focus
	/// </summary>
	public bool IsFocused { get { return true; } }

	/// <summary>
	/// True if there is input in the license key field
	/// </summary>
	public bool HasValidLicenseKeyFormat { get { return !string.IsNullOrWhiteSpace(LicenseKey); } }

	/// <summary>
	/// String representation of active license, <see langword="null"/> if no license key was found
	/// </summary>
	public string ActiveLicenseKey
	{
		get => _activeLicenseKey;
		private set => SetProperty(ref _activeLicenseKey, value);
	}

	/// <summary>
	/// <see cref="DateTime"/> representation of the currently active license
	/// </summary>
	public DateTime? ActiveLicenseDate
	{
		get => _activeLicenseDate;
		set => SetProperty(ref _activeLicenseDate, value);
	}

	/// <summary>
	/// <see langword="true"/> if there is a valid, non-expired license key
	/// </summary>
	public bool HasActiveLicense
	{
		get => _hasActiveLicense;
		set => SetProperty(ref _hasActiveLicense, value);
	}

	/// <summary>
	/// Command to verify and accept a license key
	/// </summary>
	public IPTCommand OpenActivateLicenseDialogCommand { get; }

	/// <summary>
	/// Language setting ("preferred UI locale")
	/// </summary>
	public ComboBoxFieldViewModel LanguageField
	{
		get => _language;
		set => SetProperty(ref _language, value, (oldValue, newValue) =>
		{
			if (oldValue != null)
				oldValue.Parent = null;
			if (newValue != null)
				newValue.Parent = this;
		});
	}

	/// <summary>
	/// Backup policy setting including all supported policies
	/// </summary>
	public ComboBoxFieldViewModel BackupPolicyField
	{
		get => _backupPolicy;
		set => SetProperty(ref _backupPolicy, value, (oldValue, newValue) =>
		{
			if (oldValue != null)
				oldValue.Parent = null;
			if (newValue != null)
				newValue.Parent = this;
		});
	}

	/// <summary>
	/// User-selected app-wide locale
	/// </summary>
	public CultureInfo UserLocale
	{
		get => GetRoot().ApplicationViewModel.AppSettings.UserLocale;
		set
		{
			AppSettingsViewModel settings = GetRoot().ApplicationViewModel.AppSettings;

			// Returns early when nothing changed; without it, SelectByData would fire the combobox
			// handler, which sets UserLocale again and recurses.
			if (!Equals(settings.UserLocale, value))
			{
				settings.UserLocale = value;
				LanguageField.SelectByData(value);
				InvokePropertyChanged(false, nameof(this.UserLocale));
			}
		}
	}

	/// <summary>
	/// Currently active backup policy
	/// </summary>
	public BackupPolicy ActiveBackupPolicy
	{
		get => GetRoot().ApplicationViewModel.AppSettings.BackupPolicy;
		set
		{
			AppSettingsViewModel settings = GetRoot().ApplicationViewModel.AppSettings;

			// Same guard as UserLocale: it breaks the loop between this setter, SelectByData and
			// OnBackupPolicyChangedHandler.
			if (settings.BackupPolicy != value)
			{
				settings.BackupPolicy = value;
				BackupPolicyField.SelectByData(value);
				InvokePropertyChanged(false, nameof(this.ActiveBackupPolicy));
			}
		}
	}

	/// <summary>
	/// Default constructor
	/// </summary>
	public SettingsViewModel()
	{
		// Automatic Backups
		LocString labelBackups = LocStrings.Settings_Label_Backups;
		ObservableCollection<ComboBoxItemViewModel> backupOptions = new()
		{
			new ComboBoxItemViewModel(LocStrings.Backups_Option_Incremental, BackupPolicy.Incremental),
			new ComboBoxItemViewModel(LocStrings.Backups_Option_NoBackups, BackupPolicy.NoBackups),
		};
		// Backups are set up in the constructor because they need no root, unlike the language
		// options, which need LocalizationHelpers(root).
		_backupPolicy = new ComboBoxFieldViewModel(labelBackups, backupOptions);
		_backupPolicy.Parent = this;

		// License key group
		OpenActivateLicenseDialogCommand = new RelayCommand(OpenActivateLicenseDialogAction, () => HasValidLicenseKeyFormat);
	}
	
	protected override void OnAddedToWindow()
	{
		base.OnAddedToWindow();
		Initialize();
	}

	/// <summary>
	/// Initialization, called when view was added to window
	/// </summary>
	private void Initialize()
	{
		// OnAddedToWindow can run again when the view is re-added; this guard stops the language
		// field being rebuilt and the handlers being subscribed a second time.
		if (_isInitialized)
			return;
		
		IRoot				 root    = GetRoot();
		LocalizationHelpers helpers = new LocalizationHelpers(root);

		// Language
		_language = new ComboBoxFieldViewModel(LocStrings.Settings_Label_Language, helpers.GetLocaleComboBoxOptions());
		// The backing field is set directly, so no PropertyChanged for LanguageField is raised,
		// and Parent has to be wired here instead of by the setter callback.
		_language.Parent = this;
		LanguageField.PropertyChanged += OnLanguageChangedHandler;
		// The handlers are attached before the initial SelectByData calls, so those selections go
		// through the handlers and write back to AppSettings.
		BackupPolicyField.PropertyChanged += OnBackupPolicyChangedHandler;
		
		// Set up app locale (user "pref. UI locale"), fallback to initial language (for unsupported / unconfigured cultures)
		CultureInfo uiCulture = helpers.IsSupportedAppLocale(this.UserLocale, null)
			? this.UserLocale
			: root.ApplicationViewModel.AppSettings.DefaultAppLocale;
		// If the stored locale is unsupported, selecting the default here also makes the handler
		// store that default as UserLocale.
		LanguageField.SelectByData(uiCulture);
		BackupPolicyField.SelectByData(ActiveBackupPolicy);
		
		// Update License information
		UpdateLicenseInfo();

		_isInitialized = true;
	}

	/// <summary>
	/// Handle UI culture changes via combobox
	/// </summary>
	private void OnLanguageChangedHandler(object aSender, PropertyChangedEventArgs someArgs)
	{
		// Skip property events other than those from the language combobox
		if (someArgs.PropertyName != nameof(ComboBoxFieldViewModel.SelectedIndex))
			return;

		ComboBoxFieldViewModel comboBox = (ComboBoxFieldViewModel)aSender;
		// Assumes every language option carries CultureInfo as its Data; any other type throws
		// InvalidCastException.
		this.UserLocale = (CultureInfo)comboBox.SelectedValue.Data;
	}

	/// <summary>
	/// Handle backup Policy changes via combobox
	/// </summary>
	private void OnBackupPolicyChangedHandler(object aSender, PropertyChangedEventArgs someArgs)
	{
		// Skip property events other than those from the backup policy combobox
		if (someArgs.PropertyName != nameof(ComboBoxFieldViewModel.SelectedIndex))
			return;

		ComboBoxFieldViewModel comboBox = (ComboBoxFieldViewModel)aSender;
		this.ActiveBackupPolicy = (BackupPolicy)comboBox.SelectedValue.Data;
	}

	/// <summary>
	/// Opens the dialog to activate the entered license key
	/// </summary>
	private void OpenActivateLicenseDialogAction()
	{
		// The callback refreshes the license state after the dialog finishes, so ActiveLicenseKey
		// and HasActiveLicense follow a new activation.
		FormBuilder.CreateActivateLicenseForm(GetWindowViewModel(), LicenseKey, () =>
		{
			UpdateLicenseInfo();
		});
	}

	/// <summary>
	/// Updates stored license info (license key, expiration date, etc.)
	/// </summary>
	private void UpdateLicenseInfo()
	{
		IRoot               root    = GetRoot();
		PTLicenseHelper licenseHelper = root.LicenseHelper;

		// Load the activation code
		licenseHelper.LoadActivationCode();
		
		// Fetch stored license key
		string licenseKey = licenseHelper.ReadLicenseKey();
		
		// If there is no license key, reset license info & show warning message
		if (licenseKey.IsNullOrEmpty())
		{
			// The expiration date is still read when there is no key, so any stored date stays
			// visible.
			ActiveLicenseDate = licenseHelper.ReadExpirationDate();
			ActiveLicenseKey  = licenseKey;
			HasActiveLicense  = false;
			
			// Show warning - no valid license
			ShowWarning(LocStrings.Warning_License_Inactive_Title, LocStrings.Warning_License_Inactive_Message);
		}
		else // License is present, check if it is valid
		{
			ActiveLicenseDate = licenseHelper.ReadExpirationDate();
			ActiveLicenseKey  = licenseKey;
			// A key counts as active only if it is valid for the Basic feature; a key that exists
			// but fails this check is reported as expired.
			HasActiveLicense  = licenseHelper.HasValidLicense(licenseKey, FeatureType.Basic);
			
			// Show warning - expired license
			if (!HasActiveLicense)
				ShowWarning(LocStrings.Warning_License_Expired_Title, LocStrings.Warning_License_Expired_Message);
		}
	}
	
	/// <summary>
	/// Open Warning dialog w/ "enter/buy" license option and a facility to navigate to our shop page
	/// </summary>
	/// <param name="aTitle">Window title</param>
	/// <param name="aMessage">Window message</param>
	private void ShowWarning(LocString aTitle, LocString aMessage)
	{
		PTHyperlink ShopUrl = new PTHyperlink(GetRoot(), new Uri(GetRoot().ApplicationViewModel.AppSettings.AppShopUrl));
		var Dialog = new WarningDialogViewModel
		{
			Title       = aTitle,
			Message     = aMessage,
			MessageArgs	= new ObservableCollection<object>{ ShopUrl },
		};

		// The local is captured by the button lambdas so they can close the dialog they belong to;
		// the Buy button leaves the dialog open.
		WarningDialogViewModel dialog = Dialog;
		// Enter license / buy / cancel window options
		dialog.AddButtons(new ButtonCommandModel(LocStrings.License_Button_EnterLicense, () =>
			{
				(GetWindowViewModel() as PtStartWindowViewModel)?.NavigateTo("PtStartWindow.Settings");
				dialog.Close();
			}),
			new ButtonCommandModel(LocStrings.License_Button_Buy, () =>
			{
				GetRoot().ShellHelper.NavigateToUrl(ShopUrl.Uri);
			}),
			new ButtonCommandModel(LocStrings.CommonButton_Cancel, () => dialog.Close()));
		
		// Show modal
		GetWindowViewModel().ShowDialog(dialog);
	}
}
