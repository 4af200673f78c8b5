/*
 * Drives the start window: three tabs for recent projects, settings and feedback, plus project
 * creation, project opening and an about dialog. CreateProjectAsync checks the license, asks for a
 * path when none is given, writes a new project to storage and then passes the path to
 * OpenProject. OpenProject reads the stored JSON, refuses files that need a newer application,
 * asks before converting legacy files, and otherwise builds a main window with this window's
 * geometry. It then records the file among the recent projects and removes this window. Storage
 * opened by IOManager is closed on OpenProject's abort and error paths.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DrabeTia.Core.Helpers;
using DrabeTia.Core.Localization;
using DrabeTia.Core.Models;
using DrabeTia.Core.MVVM;
using DrabeTia.Core.Types;
using DrabeTia.Core.ViewModels.Dialogs;
using DrabeTia.Core.ViewModels.Forms;
using DrabeTia.Core.ViewModels.Forms.Commands;

namespace DrabeTia.Core.ViewModels.Start;

public class PtStartWindowViewModel : WindowViewModel
{
	private StartTabItemViewModel _selectedTab;
	private bool _isLoading;

	public ObservableCollection<StartTabItemViewModel> Tabs { get; } = new ObservableCollection<StartTabItemViewModel>();

	public IPTCommand AboutCommand { get; }

	public StartTabItemViewModel SelectedTab
	{
		get => _selectedTab;
		set => SetProperty(ref _selectedTab, value);
	}

	public bool IsLoading
	{
		get => _isLoading;
		set => SetProperty(ref _isLoading, value);
	}

	public PtStartWindowViewModel(IRoot aRoot)
		: base(aRoot)
	{
		Tabs.CollectionChanged += (aSender, anEvent) =>
		{
			ViewModelHelpers.OnChildrenChangedHandler(this, aSender, anEvent);
		};

		AboutCommand = new RelayCommand(OnAboutAction);

		SetupTabs();
	}

	public async Task CreateProjectAsync(string aProjectFilePath)
	{
		var root = GetRoot();
		// Without a valid Basic license, nothing is created; the helper may prompt first.
		if (!root.LicenseHelper.HasValidLicenseWithPrompt(GetWindowViewModel(), FeatureType.Basic))
		{
			return;
		}

		if (string.IsNullOrWhiteSpace(aProjectFilePath))
		{
			// With no path, IOManager obtains one and gets a command that calls this method again
			// with the chosen path.
			await root.IOManager.CreateNewProjectFileAction(new AsyncRelayCommand<string>(CreateProjectAsync));
			return;
		}

		try
		{
			// The project name is the file name minus its extension: a path ending in Bridge.abc
			// gives Bridge.
			var projectName = System.IO.Path.GetFileNameWithoutExtension(aProjectFilePath);

			// Storage is opened before CreateProject and WriteToStorage so the write has a target.
			root.IOManager.OpenStorage(aProjectFilePath);

			var project = root.PTBuilder.CreateProject(projectName, aProjectFilePath, "", "SEK", false, null, null);
			// A contact with an empty address is attached, so a new project starts with both
			// objects present.
			project.PurchaserContact = new PTPurchaserContactModel()
			{
				Address = new PTAddressModel()
			};

			await root.IOManager.WriteToStorage(project);

			// OpenProject is async void, so this call is not awaited; failures inside its try
			// block are shown by its own handler, not by the catch below.
			OpenProject(aProjectFilePath);
		}
		catch (Exception ex)
		{
			root.DialogHelper.ShowError(this, LocStrings.Error_CreateProject, LocStrings.Error_CreateProjectInfo, new ObservableCollection<object>() { aProjectFilePath }, ex);
		}
	}

	/// <summary>
	/// Callers cannot await this method; IsLoading is the only visible sign that it is in progress.
	/// </summary>
	public async void OpenProject(string aFilePath)
	{
		var root = GetRoot();
		var ioManager = root.IOManager;
		if (string.IsNullOrWhiteSpace(aFilePath))
		{
			// With no path, IOManager picks a file and calls back into OpenProject with it.
			await ioManager.OpenProjectFileAction(OpenProject);
			return;
		}

		try
		{
			IsLoading = true;

			if (string.IsNullOrWhiteSpace(aFilePath))
			{
				throw AssertHelpers.CreateException<ArgumentException>(this, LocStrings.Exception_CouldNotOpenFileStream, aFilePath);
			}

			ioManager.OpenStorage(aFilePath);

			// The whole project is read once as a JObject; the version checks and the final
			// deserialization all use this same object.
			var projectJson = await ioManager.ReadFromStorage_JObject();
			// The dialog shows the required version, and storage stays open until OK is clicked;
			// the method returns at once, so finally clears IsLoading before the user answers.
			if (ioManager.IsNewerApplicationVersionRequired_PTProcurementProject(projectJson))
			{
				var applicationVersion = ioManager.GetApplicationVersion_PTProcurementProject(projectJson);
				var errorViewModel = new ErrorDialogViewModel()
				{
					Title = LocStrings.Error_ApplicationUpdateRequired_Title,
					Message = LocStrings.Error_ApplicationUpdateRequired_Message,
					MessageArgs = new ObservableCollection<object>() { applicationVersion }
				};

				errorViewModel.AddButtons(new[]
				{
					new ButtonCommandModel(LocStrings.CommonButton_OK, new RelayCommand(() => {
						Dialogs.Remove(errorViewModel);
						ioManager.CloseStorage();
					}))
				});

				Dialogs.Add(errorViewModel);

				return;
			}

			var isMigrationRequired = ioManager.IsMigrationRequired_PTProcurementProject(projectJson);
			if (isMigrationRequired)
			{
				var warningViewModel = new WarningDialogViewModel()
				{
					Title = LocStrings.Warning_CommonTitle,
					Message = LocStrings.Warning_OpenLegacyProject_Message
				};

				warningViewModel.AddButtons(new[]
				{
					new ButtonCommandModel(LocStrings.CommonButton_Convert, new RelayCommand(() => {
						warningViewModel.DialogResult = true;
						Dialogs.Remove(warningViewModel);
					})),
					new ButtonCommandModel(LocStrings.CommonButton_Abort, new RelayCommand(() => {
						warningViewModel.DialogResult = false;
						Dialogs.Remove(warningViewModel);
					}))
				});

				Dialogs.Add(warningViewModel);

				// Both button handlers set DialogResult before they remove the dialog, so the
				// awaited value is true for Convert and false for Abort.
				if ((bool)(await warningViewModel.WaitForClose()))
				{
					await OpenProjectFile(isMigrationRequired);
				}
				else
				{
					ioManager.CloseStorage();
				}

				return;
			}

			await OpenProjectFile(isMigrationRequired);

			// The local function reads projectJson, root and aFilePath from the enclosing method;
			// its parameter receives the same flag that was computed above.
			async Task OpenProjectFile(bool isMigrationRequired)
			{
				var project = await ioManager.ReadFromJObject_PTProcurementProject(projectJson);

				// The new main window inherits this window's position, size and maximized state.
				var mainWindowModel = new PTMainWindowViewModel(root)
				{
					WindowLeft = WindowLeft,
					WindowTop = WindowTop,
					WindowWidth = WindowWidth,
					WindowHeight = WindowHeight,
					IsWindowMaximized = IsWindowMaximized
				};
				mainWindowModel.SetCurrentProject(project);

				if (isMigrationRequired)
				{
					// A converted project has its save state invalidated right after loading.
					mainWindowModel.CurrentProject.InvalidateSaveState();
				}

				var appViewModel = root.ApplicationViewModel;
				// The main window is added before this one is removed, with the recent-projects
				// update in between.
				appViewModel.Windows.Add(mainWindowModel);
				appViewModel.AppSettings.UpdateRecentProjects(aFilePath, project.ProjectName);
				appViewModel.Windows.Remove(this);
			}
		}
		catch (Exception ex)
		{
			// Any exception, including one from OpenProjectFile, closes the storage before the
			// error is shown.
			ioManager.CloseStorage();
			root.DialogHelper.ShowError(this, LocStrings.Error_ReadFile, LocStrings.Error_OpenProject, new ObservableCollection<object>() { aFilePath }, ex);
		}
		finally
		{
			IsLoading = false;
		}
	}

	public void NavigateTo(string path)
	{
		if (string.IsNullOrWhiteSpace(path))
		{
			return;
		}

		// "PtStartWindow.Settings" splits into two parts and selects the Settings tab; extra parts
		// are ignored, and any other first part does nothing.
		var parts = path.Split(".");
		if (parts.Length < 2)
		{
			return;
		}

		if (parts[0] == "PtStartWindow")
		{
			SelectTab(parts[1]);
		}
	}
	private void SelectTab(string name)
	{
		// An unknown name leaves the current selection unchanged.
		var tab = Tabs.FirstOrDefault(tab => tab.Name == name);
		if (tab != null)
		{
			SelectedTab = tab;
		}
	}

	private void SetupTabs()
	{
		// The recent tab's commands point back into this view model, so opening or creating from
		// that tab runs OpenProject or CreateProjectAsync here.
		Tabs.Add(new StartTabItemViewModel() { Name = "OpenRecent", Icon = "OpenRecent", Header = LocStrings.StartMenu_OpenRecent, ViewModel = new OpenRecentViewModel(Root) { CreateProjectCommand = new AsyncRelayCommand<string>(CreateProjectAsync), OpenProjectCommand = new RelayCommand<string>(OpenProject), NavigationCommand = new RelayCommand<string>(NavigateTo) } });

		Tabs.Add(new StartTabItemViewModel() { Name = "Settings", Icon = "Settings", Header = LocStrings.StartMenu_Settings, ViewModel = new SettingsViewModel() });

		Tabs.Add(new StartTabItemViewModel() { Name = "Feedback", Icon = "Feedback", Header = LocStrings.StartMenu_SendFeedback, ViewModel = new SendFeedbackViewModel() });

		// The first tab, recent projects, starts selected.
		SelectedTab = Tabs[0];
	}

	private void OnAboutAction()
	{
		var dialogViewModel = new AboutDialogViewModel(GetRoot());
		GetWindowViewModel().Dialogs.Add(dialogViewModel);
	}
}
