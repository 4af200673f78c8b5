/*
 * Dialog that lets the user pick .docx, .pdf or .xlsx files and a set of shall and should search
 * phrases, then imports each file into the project through IOHandler using the subclass's
 * DocumentType. The constructor wires up the commands, the two expandable lists and the file-list
 * change handler. Initialize must then be called to fill the two phrase hierarchies, each built
 * from standard, custom and project groups that are preselected from saved settings. After an
 * import, the chosen phrase ids are written back to the app settings and the dialog removes itself
 * from the window's dialogs.
 */
using DrabeTia.Core.Data;
using DrabeTia.Core.Data.Filters;
using DrabeTia.Core.DocumentHandling;
using DrabeTia.Core.DocumentHandling.Common;
using DrabeTia.Core.Helpers;
using DrabeTia.Core.Interfaces;
using DrabeTia.Core.Localization;
using DrabeTia.Core.Models;
using DrabeTia.Core.MVVM;
using DrabeTia.Core.ViewModels.Common;
using DrabeTia.Core.ViewModels.Forms.Fields;
using DrabeTia.Core.ViewModels.PTViewModels;
using DrabeTia.Core.ViewModels.PTViewModels.Phrases;
using DrabeTia.Core.ViewModels.Proxies;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Input;
using IDisposable = System.IDisposable;

namespace DrabeTia.Core.ViewModels.Dialogs
{
	/// <summary>
	/// Acts as the flat-hierarchy owner for phrase proxies: each owner method takes the calling
	/// proxy and chooses the shall or should hierarchy from its PhraseItemType.
	/// </summary>
	public abstract class ImportTextDocumentsDialogViewModel : DialogViewModel, IPTFlatHierarchyOwner<PTSelectablePhraseProxy>
	{
		/// <summary>
		/// This field is passed by ref to the initializers, to IOHandler.ImportTextDocument and to
		/// SaveSearchPhraseSelection, so anything those calls assign through the ref replaces the
		/// project held here.
		/// </summary>
		private PTProcurementProjectViewModel _project;

		// --
		protected abstract DocumentsIOOptions DocumentType { get; }
		// --
		public abstract LocString Title { get; }
		// --
		public bool ShouldShowExcelSearchPhraseWarning => FileLocations.Values.Any(uri => uri.AbsolutePath.EndsWith(".xlsx"));
		// --
		public ICommand CloseCommand { get; }
		public ICommand ImportCommand { get; }
		// --
		public ExpandableListViewModel<PhraseHierarchyExpandedFlags> ExpandableShallPhrasesList { get; }
		public ExpandableListViewModel<PhraseHierarchyExpandedFlags> ExpandableShouldPhrasesList { get; }
		// --
		public MultiFileFieldViewModel FileLocations { get; } = new()
		{
			ButtonLabel = LocStrings.CommonButton_SelectFile_Many,
			FileDialogType = Forms.Fields.FileDialogType.Open,
			FileFilter = "Documents|*.docx;*.pdf;*.xlsx|Word Document|*.docx|PDF|*.pdf|Excel Workbook|*.xlsx"
		};
		// --
		public PTFlatHierarchyProxy<PhraseHierarchyExpandedFlags, PTSelectablePhraseProxy, PTSelectablePhraseGroupProxy> FlatHierarchyShallPhrasesProxy { get; } = new();
		public PTFlatHierarchyProxy<PhraseHierarchyExpandedFlags, PTSelectablePhraseProxy, PTSelectablePhraseGroupProxy> FlatHierarchyShouldPhrasesProxy { get; } = new();


		public ImportTextDocumentsDialogViewModel(ref PTProcurementProjectViewModel aProject)
		{
			_project = aProject;

			FileLocations.Parent = this;
			// Weak handler limited to changes of Values, so the Excel warning is re-evaluated
			// whenever the file list changes; CloseAction removes it again.
			PropertyChangedEventManager.AddHandler(FileLocations, OnFileLocationsPropertyChanged, nameof(FileLocations.Values));

			CloseCommand = new RelayCommand(CloseAction);
			ImportCommand = new RelayCommand(ImportAction);

			// Hands over a getter for the proxy's filtered view, the proxy itself with its
			// FilteredView property name, the Shall flag, and the toggle and delete handlers that
			// are shared with the should list.
			ExpandableShallPhrasesList = new(() => FlatHierarchyShallPhrasesProxy.FilteredView, FlatHierarchyShallPhrasesProxy, nameof(FlatHierarchyShallPhrasesProxy.FilteredView), PhraseHierarchyExpandedFlags.Shall, TogglePhraseSelectionAction, DeletePhraseAction) { Parent = this };
			ExpandableShouldPhrasesList = new(() => FlatHierarchyShouldPhrasesProxy.FilteredView, FlatHierarchyShouldPhrasesProxy, nameof(FlatHierarchyShouldPhrasesProxy.FilteredView), PhraseHierarchyExpandedFlags.Should, TogglePhraseSelectionAction, DeletePhraseAction) { Parent = this };
		}



		/// <summary>
		/// Must run after construction and before the lists are shown; until then neither proxy has
		/// containers or filters, so both lists are empty.
		/// </summary>
		public void Initialize()
		{
			// --
			InitializeFlatHierarchyShallPhrasesProxy(ref _project);
			InitializeFlatHierarchyShouldPhrasesProxy(ref _project);
		}

		/// <summary>
		/// Returns the filtered view of the hierarchy that matches the phrase's type. A null
		/// instigator is reported through this.Throw, and any type other than Shall or Should
		/// throws an ArgumentException.
		/// </summary>
		public ICollectionView GetFilteredView(PTSelectablePhraseProxy anInstigator)
		{
			if (anInstigator == default)
			{
				this.Throw<ArgumentException>(LocStrings.Exception_InvalidArgument);
			}


			return anInstigator.PhraseItemType switch
			{
				Types.PhraseItemType.Shall => FlatHierarchyShallPhrasesProxy.FilteredView,
				Types.PhraseItemType.Should => FlatHierarchyShouldPhrasesProxy.FilteredView,
				_ => throw this.CreateException<ArgumentException>(LocStrings.Exception_UnhandledCase, anInstigator.PhraseItemType),
			};
		}

		public void NotifyFlatHierarchyPropertyChanged(PTSelectablePhraseProxy anInstigator)
		{
			if (anInstigator == default)
			{
				this.Throw<ArgumentException>(LocStrings.Exception_InvalidArgument);
			}


			// Notifies about the proxy property itself and not its view: a Should phrase, for
			// example, raises a change for FlatHierarchyShouldPhrasesProxy.
			string propertyName = anInstigator.PhraseItemType switch
			{
				Types.PhraseItemType.Shall => nameof(FlatHierarchyShallPhrasesProxy),
				Types.PhraseItemType.Should => nameof(FlatHierarchyShouldPhrasesProxy),
				_ => throw this.CreateException<ArgumentException>(LocStrings.Exception_UnhandledCase, anInstigator.PhraseItemType),
			};


			NotifyPropertyChanged(propertyName);
		}

		/// <summary>
		/// Hands back the DeferRefresh handle of the proxy that matches the phrase's type, with the
		/// same argument checks as GetFilteredView.
		/// </summary>
		public IDisposable DeferFlatHierarchyRefresh(PTSelectablePhraseProxy anInstigator)
		{
			if (anInstigator == default)
			{
				this.Throw<ArgumentException>(LocStrings.Exception_InvalidArgument);
			}


			return anInstigator.PhraseItemType switch
			{
				Types.PhraseItemType.Shall => FlatHierarchyShallPhrasesProxy.DeferRefresh(),
				Types.PhraseItemType.Should => FlatHierarchyShouldPhrasesProxy.DeferRefresh(),
				_ => throw this.CreateException<ArgumentException>(LocStrings.Exception_UnhandledCase, anInstigator.PhraseItemType),
			};
		}

		private void InitializeFlatHierarchyShallPhrasesProxy(ref PTProcurementProjectViewModel aProject)
		{
			ApplicationViewModel applicationViewModel = aProject.GetApplicationViewModel();

			ReadOnlyCollection<Guid> selectedPhrasesIDs = applicationViewModel.AppSettings.SelectedSearchPhrases;
			// Falls back to the default selection when no selection has been saved or the saved
			// one is empty.
			if (selectedPhrasesIDs.IsNullOrEmpty())
			{
				selectedPhrasesIDs = applicationViewModel.AppSettings.SelectedSearchPhrasesDefaultValue;
			}


			// --
			PTSelectablePhraseGroupProxy standardShallPhrasesContainer = new(Types.PhraseItemType.Shall, canModifyItems: false)
			{
				Parent = this
			};
			// The standard group is created with canModifyItems false, while the custom and
			// project groups allow changes; all three are preselected from the same id list.
			standardShallPhrasesContainer.Initialize(applicationViewModel.AppSettings.StandardSearchPhrases, selectedPhrasesIDs);

			PTSelectablePhraseGroupProxy customShallPhrasesContainer = new(Types.PhraseItemType.Shall, canModifyItems: true)
			{
				Parent = this
			};
			customShallPhrasesContainer.Initialize(applicationViewModel.AppSettings.CustomSearchPhrases, selectedPhrasesIDs);

			PTSelectablePhraseGroupProxy projectShallPhrasesContainer = new(Types.PhraseItemType.Shall, canModifyItems: true)
			{
				Parent = this
			};
			projectShallPhrasesContainer.Initialize(aProject.ProjectSearchPhrases, selectedPhrasesIDs);


			// Deferring refresh means the view is rebuilt once, after all containers and filters
			// are in, instead of once per addition.
			using (FlatHierarchyShallPhrasesProxy.FilteredView.DeferRefresh())
			{
				FlatHierarchyShallPhrasesProxy.AddContainers(standardShallPhrasesContainer, customShallPhrasesContainer, projectShallPhrasesContainer);
				// Only group and phrase proxies are shown, soft-deleted items are hidden, and
				// items inside a group collapsed under the Shall flag are hidden.
				FlatHierarchyShallPhrasesProxy.ViewFilter.AddRange(new Filter[]
				{
					new ExcludeNotAnyTypeFilter(typeof(PTSelectablePhraseGroupProxy), typeof(PTSelectablePhraseProxy)),
					new ExcludeSoftDeletedFilter(),
					new ExcludeInsideCollapsedHierarchyFilter<PhraseHierarchyExpandedFlags>(PhraseHierarchyExpandedFlags.Shall)
				});
			}
		}

		/// <summary>
		/// Mirror of the shall initializer, using PhraseItemType.Should and the Should flag; the
		/// two must be kept in step.
		/// </summary>
		private void InitializeFlatHierarchyShouldPhrasesProxy(ref PTProcurementProjectViewModel aProject)
		{
			ApplicationViewModel applicationViewModel = aProject.GetApplicationViewModel();

			ReadOnlyCollection<Guid> selectedPhrasesIDs = applicationViewModel.AppSettings.SelectedSearchPhrases;
			if (selectedPhrasesIDs.IsNullOrEmpty())
			{
				selectedPhrasesIDs = applicationViewModel.AppSettings.SelectedSearchPhrasesDefaultValue;
			}


			// --
			PTSelectablePhraseGroupProxy standardShouldPhrasesContainer = new(Types.PhraseItemType.Should, canModifyItems: false)
			{
				Parent = this
			};
			standardShouldPhrasesContainer.Initialize(applicationViewModel.AppSettings.StandardSearchPhrases, selectedPhrasesIDs);

			PTSelectablePhraseGroupProxy customShouldPhrasesContainer = new(Types.PhraseItemType.Should, canModifyItems: true)
			{
				Parent = this
			};
			customShouldPhrasesContainer.Initialize(applicationViewModel.AppSettings.CustomSearchPhrases, selectedPhrasesIDs);

			PTSelectablePhraseGroupProxy projectShouldPhrasesContainer = new(Types.PhraseItemType.Should, canModifyItems: true)
			{
				Parent = this
			};
			projectShouldPhrasesContainer.Initialize(aProject.ProjectSearchPhrases, selectedPhrasesIDs);

			using (FlatHierarchyShouldPhrasesProxy.FilteredView.DeferRefresh())
			{
				FlatHierarchyShouldPhrasesProxy.AddContainers(standardShouldPhrasesContainer, customShouldPhrasesContainer, projectShouldPhrasesContainer);
				FlatHierarchyShouldPhrasesProxy.ViewFilter.AddRange(new Filter[]
				{
					new ExcludeNotAnyTypeFilter(typeof(PTSelectablePhraseGroupProxy), typeof(PTSelectablePhraseProxy)),
					new ExcludeSoftDeletedFilter(),
					new ExcludeInsideCollapsedHierarchyFilter<PhraseHierarchyExpandedFlags>(PhraseHierarchyExpandedFlags.Should)
				});
			}
		}

		/// <summary>
		/// Handles the lists' toggle action. Any argument that is not a phrase proxy fails
		/// this.Ensure and is ignored; otherwise the proxy's own toggle command runs.
		/// </summary>
		private void TogglePhraseSelectionAction(object anObject)
		{
			if (!this.Ensure<ArgumentException>(anObject is PTSelectablePhraseProxy, LocStrings.Exception_InvalidArgument))
			{
				return;
			}


			(anObject as PTSelectablePhraseProxy).ToggleIsSelectedCommand.Execute(default);
		}

		private void DeletePhraseAction(object anObject)
		{
			if (!this.Ensure<ArgumentException>(anObject is PTSelectablePhraseProxy, LocStrings.Exception_InvalidArgument))
			{
				return;
			}


			var phraseProxy = anObject as PTSelectablePhraseProxy;
			// Read-only phrases are left untouched. Other phrases are marked deleted rather than
			// removed, and GetSelectedSearchPhrases skips them through IsDeleted.
			if (!phraseProxy.IsReadonly)
			{
				phraseProxy.MarkAsDeleted();
			}
		}


		/// <summary>
		/// Collects selected, non-deleted phrases, with shall phrases first. Each hierarchy keeps
		/// only entries whose Phrase is its own shall or should view model type.
		/// </summary>
		private List<PTSelectablePhraseProxy> GetSelectedSearchPhrases()
		{
			List<PTSelectablePhraseProxy> phrases = new();

			// Shall phrases.
			phrases.AddRange(FlatHierarchyShallPhrasesProxy.FlattenedHierarchy.Where(p =>
			{
				return p.IsSelected.IsTrue() &&
					   !p.IsDeleted &&
					   p.Phrase is PTShallPhraseViewModel;
			}));

			// Should phrases.
			phrases.AddRange(FlatHierarchyShouldPhrasesProxy.FlattenedHierarchy.Where(p =>
			{
				return p.IsSelected.IsTrue() &&
					   !p.IsDeleted &&
					   p.Phrase is PTShouldPhraseViewModel;
			}));


			return phrases;
		}


		// -- Actions
		private void CloseAction()
		{
			// --
			PropertyChangedEventManager.RemoveHandler(FileLocations, OnFileLocationsPropertyChanged, nameof(FileLocations.Values));

			// --
			GetWindowViewModel().Dialogs.Remove(this);
		}

		/// <summary>
		/// Import runs only when at least one file is chosen and either a phrase is selected or
		/// none of the files is .docx or .pdf. For example, a lone .xlsx imports with no phrases,
		/// but adding one .docx makes a phrase required. Otherwise an alert is shown and the dialog
		/// stays open.
		/// </summary>
		private void ImportAction()
		{
			IRoot root = GetRoot();
			List<PTSelectablePhraseProxy> selectedSearchPhrases = GetSelectedSearchPhrases();

			// --
			var hasValidFiles = FileLocations.Values.FirstOrDefault(x => x.AbsolutePath.EndsWith(".docx") || x.AbsolutePath.EndsWith(".pdf")) != default;

			// --
			if (FileLocations.Values.Any() && (!hasValidFiles || selectedSearchPhrases.Any()))
			{
				// One handler is shared by every file in the loop.
				IOHandler ioHandler = new(root);

				// Stays true only if every file imports without an exception. A failure shows an
				// error for that file, the loop continues with the next file, and the dialog is
				// left open.
				bool shouldCloseDialog = true;
				foreach (Uri location in FileLocations.Values)
				{
					// The same phrase selection is saved again after each file that imports
					// successfully.
					try
					{
						// --
						ioHandler.ImportTextDocument(ref _project, location.LocalPath, DocumentType, selectedSearchPhrases);

						// --
						SaveSearchPhraseSelection(ref _project, selectedSearchPhrases);
					}
					catch (IOException ioe)
					{
						// IOException is caught before the general case so file-access failures
						// get the read-file message; this branch passes the Uri, while the general
						// branch passes LocalPath.
						shouldCloseDialog = false;

						// --
						root.DialogHelper.ShowError(GetWindowViewModel(), LocStrings.Error_ReadFile, LocStrings.Exception_CouldNotOpenFileStream, new() { location }, ioe);
					}
					catch (Exception exception)
					{
						shouldCloseDialog = false;

						// --
						root.DialogHelper.ShowError(GetWindowViewModel(), LocStrings.Error_Import_Common_Title, LocStrings.Error_Import_Document_Common_Message, new() { location.LocalPath }, exception);
					}
				}

				if (shouldCloseDialog)
				{
					// Closing also detaches the file-list handler before the dialog removes
					// itself.
					CloseAction();
				}
			}
			else
			{
				root.DialogHelper.ShowAlert(GetWindowViewModel(), LocStrings.Error_Import_Common_Title, LocStrings.Error_Import_Documents_DocumentAndSearchPhraseRequired_Message);
			}
		}

		/// <summary>
		/// Stores the selected phrase ids as the app-wide selection that the initializers read next
		/// time. If none was selected (for example, an .xlsx-only import), an empty list is stored,
		/// and the next dialog falls back to the default selection.
		/// </summary>
		private void SaveSearchPhraseSelection(ref PTProcurementProjectViewModel aProject, List<PTSelectablePhraseProxy> someSelectedSearchPhrases)
		{
			ApplicationViewModel applicationViewModel = aProject.GetApplicationViewModel();

			List<Guid> selectedPhraseIds = someSelectedSearchPhrases.Select(p => p.Phrase.Id).ToList();

			applicationViewModel.AppSettings.SetSelectedSearchPhrases(selectedPhraseIds);
		}


		// --
		private void OnFileLocationsPropertyChanged(object aSender, PropertyChangedEventArgs someArgs)
		{
			// Re-raises the Excel warning, which is true when any chosen file path ends with
			// .xlsx.
			NotifyPropertyChanged(nameof(ShouldShowExcelSearchPhraseWarning));
		}
	}
}
