/*
 * Shows the recent projects stored in the application settings as a searchable list and routes
 * open and remove requests. The constructor wraps each RecentFileModel in a ProjectItemViewModel
 * and binds the default collection view of that list, with a title filter driven by TextSearch.
 * Opening a recent path first asks IOManager whether the file exists; a missing file brings up an
 * error dialog that offers to drop the entry. Removing an entry takes it out of the list and then
 * out of the settings. The navigation, create and open commands are assigned by the owner after
 * construction.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;
using DrabeTia.Core.Helpers;
using DrabeTia.Core.Localization;
using DrabeTia.Core.MVVM;
using DrabeTia.Core.Types;
using DrabeTia.Core.ViewModels.Dialogs;
using DrabeTia.Core.ViewModels.Forms.Commands;
using DrabeTia.Core.Models.AppSettings;
using DrabeTia.Core.Models;

namespace DrabeTia.Core.ViewModels.Start;

public class OpenRecentViewModel : LocalizedViewModel
{
	private IRoot _root;
	private IPTCommand _navigationCommand;
	private IPTCommand _createProjectCommand;
	private IPTCommand _openProjectCommand;
	private IPTCommand _openRecentProjectCommand;
	private string _textSearch;
	private int _selectedIndex;

	/// <summary>
	/// Unfiltered backing list; the UI reaches it only through FilteredProjects.
	/// </summary>
	private PTObservableCollection<ProjectItemViewModel> Projects { get; } = new PTObservableCollection<ProjectItemViewModel>();

	public IPTCommand NavigationCommand
	{
		get => _navigationCommand;
		set => SetProperty(ref _navigationCommand, value);
	}

	public IPTCommand CreateProjectCommand
	{
		get => _createProjectCommand;
		set => SetProperty(ref _createProjectCommand, value);
	}

	public IPTCommand OpenProjectCommand
	{
		get => _openProjectCommand;
		set => SetProperty(ref _openProjectCommand, value);
	}

	public IPTCommand OpenRecentProjectCommand
	{
		get => _openRecentProjectCommand;
		set => SetProperty(ref _openRecentProjectCommand, value);
	}

	public ICommand? RemoveFromRecentCommand { get; }

	public string TextSearch
	{
		get => _textSearch;
		set {
			// Refresh runs only when the value actually changed, and it re-applies
			// TextSearchFilter to every item.
			if (SetProperty(ref _textSearch, value))
			{
				FilteredProjects.Refresh();
			}
		}
	}

	public int SelectedIndex
	{
		get => _selectedIndex;
		set => SetProperty(ref _selectedIndex, value);
	}

	public ProjectItemViewModel? SelectedValue
	{
		get
		{
			if (Projects is null)
			{
				return null;
			}

			// The index counts positions in the filtered view, not in the unfiltered list;
			// out-of-range values give null.
			if (_selectedIndex < 0 || _selectedIndex >= Projects.Count)
			{
				return null;
			}

			// The bound is the unfiltered count, but ElementAtOrDefault walks the filtered view:
			// with 5 projects, 2 of them matching, and index 3, the check passes and the result is
			// still null.
			return FilteredProjects.Cast<ProjectItemViewModel>().ElementAtOrDefault(_selectedIndex);
		}
	}

	public ICollectionView FilteredProjects { get; }

	public OpenRecentViewModel(IRoot aRoot)
	{
		_root = aRoot;
		OpenRecentProjectCommand = new RelayCommand<string>(OpenRecentProjectAction);
		RemoveFromRecentCommand = new RelayCommand<string>(RemoveFromRecentAction);

		Projects.CollectionChanged += (aSender, anEvent) =>
		{
			ViewModelHelpers.OnChildrenChangedHandler(this, aSender, anEvent);
		};

		// GetDefaultView hands back the default view for Projects, so the filter set on it applies
		// wherever that same view is bound.
		FilteredProjects = CollectionViewSource.GetDefaultView(Projects);
		FilteredProjects.Filter = (anItem) => TextSearchFilter(anItem);
		// The list is filled only after the view and its filter exist.
		SetupProjects();
	}

	private void OpenRecentProjectAction(string aFilePath)
	{
		// A missing path stops here and shows the dialog instead of reaching OpenProjectCommand.
		if (!GetRoot().IOManager.FileExists(aFilePath))
		{
			ShowMissingRecentProjectDialog(aFilePath);
			return;
		}

		// OpenProjectCommand is assigned from outside after construction and receives the same
		// path string.
		OpenProjectCommand.Execute(aFilePath);
	}

	private void SetupProjects()
	{
		Projects.Clear();

		// Entries are wrapped in settings order, as given; no de-duplication happens here.
		foreach (var item in _root.ApplicationViewModel.AppSettings.RecentProjects)
		{
			Projects.Add(new ProjectItemViewModel() { ItemModel = item });
		}
	}

	private bool TextSearchFilter(object anItem)
	{
		// A null or empty search text lets every item through.
		if (string.IsNullOrEmpty(TextSearch))
		{
			return true;
		}

		var info = anItem as ProjectItemViewModel;

		// Culture-aware, case-insensitive substring test on the title: searching "proj" matches
		// "My Project".
		return CultureInfo.CurrentCulture.CompareInfo.IndexOf(info.Title, TextSearch, CompareOptions.IgnoreCase) != -1;
	}

	private void ShowMissingRecentProjectDialog(string aFilePath)
	{
		var windowViewModel = GetWindowViewModel();

		var errorViewModel = new ErrorDialogViewModel()
		{
			Title = LocStrings.Error_File_NotFound_Title,
			Message = LocStrings.Error_File_NotFound_Message,
			Details = aFilePath,
		};

		// Both buttons remove this dialog from the Dialogs collection of the window captured
		// above; only the first also drops the recent entry.
		errorViewModel.AddButtons(new[]
		{
			new ButtonCommandModel(LocStrings.CommonButton_RemoveFromRecent, new RelayCommand(() =>
			{
				RemoveFromRecentAction(aFilePath);
				windowViewModel.Dialogs.Remove(errorViewModel);
			})),
			new ButtonCommandModel(LocStrings.CommonButton_Close, new RelayCommand(() =>
			{
				windowViewModel.Dialogs.Remove(errorViewModel);
			}))
		});

		windowViewModel.Dialogs.Add(errorViewModel);
	}

	private void RemoveFromRecentAction(string aFilePath)
	{
		// Paths are matched with PTFileHelper.ComparePaths, and the local holds the item that was
		// removed, if any.
		var error = Projects.RemoveAndGet(p => PTFileHelper.ComparePaths(p.ItemModel.Filepath, aFilePath) == 0);
		// When no entry matched, the settings are left untouched.
		if (error == null)
		{
			return;
		}

		// The settings receive the removed item's own RecentFileModel, not a model rebuilt from
		// the path.
		_root.ApplicationViewModel.AppSettings.RemoveRecentProject(error.ItemModel);
	}
}

/// <summary>
/// Wraps a RecentFileModel for display; every derived property reads _itemModel, so ItemModel must
/// be set before any of them is read.
/// </summary>
public sealed class ProjectItemViewModel : ViewModelBase
{
	private RecentFileModel _itemModel;

	public RecentFileModel ItemModel
	{
		get => _itemModel;
		set => SetProperty(ref _itemModel, value, null);
	}

	public string Title => _itemModel.Title;

	/// <summary>
	/// A new Uri is built from the stored path on every read.
	/// </summary>
	public Uri Filepath => new Uri(_itemModel.Filepath);

	public DateTime CreatedAtUtc => _itemModel.CreatedAtUtc;
	public DateTime ModifiedAtUtc => _itemModel.ModifiedAtUtc;

	/// <summary>
	/// Summary and Tooltip both resolve localized format strings through the root's LanguageManager
	/// with short dates and the full path, but they pass their arguments in different orders.
	/// </summary>
	public string Summary => GetRoot().LanguageManager.Resolve(LocStrings.OpenRecent_ListItem_ProjectSummary, _itemModel.ModifiedAtUtc.ToShortDateString(), _itemModel.CreatedAtUtc.ToShortDateString(), Path.GetFullPath(_itemModel.Filepath));
	public string Tooltip => GetRoot().LanguageManager.Resolve(LocStrings.OpenRecent_ListItem_ProjectTooltip, Title, Path.GetFullPath(_itemModel.Filepath), _itemModel.ModifiedAtUtc.ToShortDateString(), _itemModel.CreatedAtUtc.ToShortDateString());
}
