/*
 * Hosts the main window's current procurement project and the commands that save, close, summarize
 * and delete within it. Choosing a project wraps it in a project view model, parents it and its
 * price-list tab to this window, and forwards its name and pending-change notifications to the
 * ProjectName title. Saving goes SaveProject, then SaveProjectAs when the open storage file
 * differs from the project's path, then WriteProjectAsync, which writes under a lock shared by
 * every instance. Close, unsaved-changes and delete flows act through dialogs added to Dialogs,
 * each dialog's buttons removing it again.
 */
using DrabeTia.Core.MVVM;
using DrabeTia.Core.Types;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Input;
using DrabeTia.Core.Data;
using DrabeTia.Core.Helpers;
using DrabeTia.Core.Localization;
using DrabeTia.Core.Managers.IO;
using DrabeTia.Core.Models;
using DrabeTia.Core.ViewModels.PTViewModels;
using DrabeTia.Core.ViewModels.PTViewModels.Charts;
using DrabeTia.Core.ViewModels.Dialogs;
using DrabeTia.Core.ViewModels.Forms.Commands;

namespace DrabeTia.Core.ViewModels
{
    /// <summary>
    /// ViewModel for the Main Window View (WPF) - PTMainWindow
    /// </summary>
    public class PTMainWindowViewModel : WindowViewModel
    {
        /// <summary>
        /// Static, so one save at a time runs across all instances of this window model, not just
        /// per window.
        /// </summary>
        private static SemaphoreSlim _projectSaveSemaphore = new SemaphoreSlim(1, 1);

        private AttachmentPriceListTabViewModel _attachmentPriceListTabViewModel;
        /// <summary>
        /// Backing field for CurrentProject; SummarizeAction reads it directly, bypassing the
        /// getter.
        /// </summary>
        private PTProcurementProjectViewModel _currentProject;
        private DemoResultsSummaryViewModel _demoResultsSummaryViewModel;

        public PTProcurementProjectViewModel CurrentProject
        {
            get { return _currentProject; }
            set
            {
                // The callback runs only when the reference actually changes, after the field is
                // updated and before the CurrentProject notification, so reassigning the same
                // project re-wires nothing.
                SetProperty(ref _currentProject, value, (oldValue, newValue) =>
                {
                    if (oldValue != null)
                    {
                        // Clearing Parent unsubscribes the old project from this window's
                        // add/remove events and, since its window goes from this to none, runs its
                        // OnRemovingFromWindow hook.
                        oldValue.Parent = null;
                        // string.Empty registers for every property name; the matching removal
                        // must use the same key or the handler would stay attached.
                        PropertyChangedEventManager.RemoveHandler(oldValue, OnProjectPropertyChanged, string.Empty);
                    }

                    if (newValue != null)
                    {
                        // Because this is a WindowViewModel, the new project's window becomes this
                        // one and ViewModelBase runs its OnAddedToWindow hook, for example hooking
                        // locale changes.
                        newValue.Parent = this;
                        PropertyChangedEventManager.AddHandler(newValue, OnProjectPropertyChanged, string.Empty);
                    }

                    // notify the title change
                    NotifyPropertyChanged(nameof(ProjectName));
                });
            }
        }

        /// <summary>
        /// Window title text: "DrabeTia" when there is no project or its name is blank, otherwise
        /// the name, with "*" appended while changes are pending, e.g. "Tender A" with pending
        /// changes gives "Tender A*".
        /// </summary>
        public string ProjectName
        {
            get
            {
                if (string.IsNullOrWhiteSpace(CurrentProject?.ProjectName))
                    return "DrabeTia";

                // append * to indicate pending changes
                if (CurrentProject.HasPendingChanges)
                    return CurrentProject.ProjectName + "*";

                return CurrentProject.ProjectName;
            }
        }

        public AttachmentPriceListTabViewModel AttachmentPriceListTabViewModel
        {
            get { return _attachmentPriceListTabViewModel; }
            set
            {
                // Same parent wiring as CurrentProject, but no property listener, since the tab
                // does not affect the title.
                SetProperty(ref _attachmentPriceListTabViewModel, value, (oldValue, newValue) =>
                {
                    if (oldValue != null)
                        oldValue.Parent = null;
                    
                    if (newValue != null)
                        newValue.Parent = this;
                });
            }
        }

        public DemoResultsSummaryViewModel DemoResultsSummaryViewModel
        {
            get { return _demoResultsSummaryViewModel; }
            set
            {
                // No equality check, so every assignment raises a notification, even with the same
                // instance.
                _demoResultsSummaryViewModel = value;
                NotifyPropertyChanged(nameof(DemoResultsSummaryViewModel));
            }
        }

        /// <summary>
        /// Save project
        /// </summary>
        public ICommand SaveProjectCommand { get; }
        
        /// <summary>
        /// Save project as
        /// </summary>
        public ICommand SaveProjectAsCommand { get; }

        /// <summary>
        /// Close the project
        /// </summary>
        public ICommand CloseProjectCommand { get; }

        /// <summary>
        /// Delete a "node" - all the project's records for now
        /// </summary>
        public ICommand DeleteNodeCommand { get; }
        /// <summary>
        /// Takes a list so that several selected nodes share one confirmation dialog.
        /// </summary>
        public ICommand DeleteNodesCommand { get; }

        /// <summary>
        /// Recalculate the scores in the Tender Evaluation
        /// </summary>
        public ICommand SummarizeCommand { get; }

        public PTMainWindowViewModel(IRoot aRoot)
            : base(aRoot)
        {
            // Both save commands are enabled only once the project has a non-blank FilePath, so
            // Save As is unavailable for a project without a path.
            SaveProjectCommand = new AsyncRelayCommand(SaveProjectActionAsync, () => !string.IsNullOrWhiteSpace(CurrentProject?.FilePath));
            SaveProjectAsCommand = new AsyncRelayCommand(SaveProjectAsActionAsync, () => !string.IsNullOrWhiteSpace(CurrentProject?.FilePath));

            CloseProjectCommand = new RelayCommand(CloseProjectAction, () => CurrentProject != null);
            // No can-execute predicate; the delete actions rely on CurrentProject being set when
            // the confirmation is accepted.
            DeleteNodeCommand = new RelayCommand<PTViewModelBase>(DeleteNodeAction);
            DeleteNodesCommand = new RelayCommand<List<PTViewModelBase>>(DeleteNodesAction);
            SummarizeCommand = new RelayCommand(SummarizeAction, () => CurrentProject != null);

            // Only the summary view model exists after construction; CurrentProject stays null
            // until SetCurrentProject.
            DemoResultsSummaryViewModel = new DemoResultsSummaryViewModel();
        }

        public void SetCurrentProject(PTProcurementProject aProject)
        {
            IRoot root = GetRoot();

            // Must precede the tab creation, which receives CurrentProject; assigning also
            // detaches any previously loaded project.
            CurrentProject = new PTProcurementProjectViewModel(root, aProject);
            AttachmentPriceListTabViewModel = new AttachmentPriceListTabViewModel(root, CurrentProject);
        }

        public void ShowSaveOnCloseConfirmation(EWindowClosingIntent anIntention, Action aQuitAction)
        {
            WarningDialogViewModel warningViewModel = new WarningDialogViewModel()
            {
                Title = LocStrings.Warning_UnsavedChanges_Title,
                Message = LocStrings.Warning_UnsavedChanges_Message,
            };

            // Any intent other than these three throws before the dialog is shown.
            LocString leftButtonText = anIntention switch
            {
                EWindowClosingIntent.ExitApplication => LocStrings.UnsavedChanges_Button_SaveQuit,
                EWindowClosingIntent.CloseWindow => LocStrings.UnsavedChanges_Button_SaveClose,
                EWindowClosingIntent.CloseProject => LocStrings.UnsavedChanges_Button_SaveContinue,
                _ => throw GetRoot().ExceptionFactory.CreateException<ArgumentException>(LocStrings.Exception_UnhandledCase, anIntention),
            };

            // Both switches reject the same intents, so the second throw is only reached if the
            // first switch is changed.
            LocString middleButtonText = anIntention switch
            {
                EWindowClosingIntent.ExitApplication => LocStrings.UnsavedChanges_Button_QuitWithoutSaving,
                EWindowClosingIntent.CloseWindow => LocStrings.UnsavedChanges_Button_CloseWithoutSaving,
                EWindowClosingIntent.CloseProject => LocStrings.UnsavedChanges_Button_ContinueWithoutSaving,
                _ => throw GetRoot().ExceptionFactory.CreateException<ArgumentException>(LocStrings.Exception_UnhandledCase, anIntention),
            };

            warningViewModel.AddButtons(new ButtonCommandModel(leftButtonText, new AsyncRelayCommand(async () =>
            {
                // The dialog stays open when saving fails, so the user can retry, discard or
                // cancel; the quit action runs only after a successful save.
                if (await SaveProject() == SaveResult.Success)
                {
                    Dialogs.Remove(warningViewModel);

                    aQuitAction?.Invoke();
                }
            })), new ButtonCommandModel(middleButtonText, new RelayCommand(() =>
            {
                // Discards pending changes first so that the quit action does not see the project
                // as unsaved.
                CurrentProject.OmitPendingChanges();
                Dialogs.Remove(warningViewModel);

                aQuitAction?.Invoke();
            })), new ButtonCommandModel(LocStrings.CommonButton_Cancel, new RelayCommand(() =>
            {
                // Cancel only closes the dialog; the quit action is not invoked.
                Dialogs.Remove(warningViewModel);
            })));

            Dialogs.Add(warningViewModel);
        }

        private async System.Threading.Tasks.Task<SaveResult> SaveProject()
        {
            IRoot root = GetRoot();
            SaveResult saveResult = SaveResult.Failure;

            // A license prompt that is refused ends the save as Failure before any storage is
            // touched.
            if (!root.LicenseHelper.HasValidLicenseWithPrompt(this, FeatureType.Basic))
                return saveResult;

            // this may happen when the file has been replaced by another project in the background (such as creating a new project in the same file, while the old one has unsaved changes - then pressing the close and returning to UI with the Save on close dialog)
            string currentFileInStorage = root.IOManager.CurrentFile;
            // A blank or different storage file means the open storage is not this project's file,
            // so the save goes through SaveProjectAs with the project's own path, which reopens
            // the right file.
            if (string.IsNullOrWhiteSpace(currentFileInStorage) || PTFileHelper.ComparePaths(currentFileInStorage, CurrentProject.FilePath) != 0)
                return await SaveProjectAs(CurrentProject.FilePath);

            // save the project - the file has already been set
            return await WriteProjectAsync();
        }

        /// <summary>
        /// Reuses the open storage when it already points at the target path, otherwise closes it
        /// and opens the target; e.g. storage at a.pt and target b.pt closes a.pt, opens b.pt, then
        /// sets FilePath to b.pt.
        /// </summary>
        private async System.Threading.Tasks.Task<SaveResult> SaveProjectAs(string aProjectFilePath)
        {
            IRoot root = GetRoot();
            IPTIO io = root.IOManager;

            if (!string.IsNullOrWhiteSpace(io.CurrentFile) && PTFileHelper.ComparePaths(io.CurrentFile, aProjectFilePath) != 0)
                io.CloseStorage();

            if (string.IsNullOrWhiteSpace(io.CurrentFile))
            {
                try
                {
                    // An open failure is reported here and returned as Failure, leaving FilePath
                    // unchanged.
                    io.OpenStorage(aProjectFilePath);
                }
                catch (Exception ex)
                {
                    root.DialogHelper.ShowError(this, LocStrings.Error_SaveProject_Title, LocStrings.Error_SaveProject_Message, ex);
                    return SaveResult.Failure;
                }
            }

            // set the file path in the view model -> for project save
            CurrentProject.FilePath = aProjectFilePath;

            // write the project
            return await WriteProjectAsync(false);
        }
        
        /// <summary>
        /// Saves from SaveProjectAs pass false for the backup flag; SaveProject's direct path keeps
        /// the default true.
        /// </summary>
        private async System.Threading.Tasks.Task<SaveResult> WriteProjectAsync(bool shouldCallBackupLogic = true)
        {
            SaveResult saveResult = SaveResult.Failure;
            IRoot root = GetRoot();

            // Waits asynchronously so the UI thread is not blocked while another save holds the
            // lock.
            await _projectSaveSemaphore.WaitAsync();
            try
            {
                // Stamps the entry assembly's version onto the project before it is written.
                CurrentProject.ApplicationVersion = Assembly.GetEntryAssembly().GetName().Version.ToString();
                await root.IOManager.SaveProjectAsync(CurrentProject.Project, shouldCallBackupLogic);

                // Set right after the write completes, ahead of the bookkeeping steps below.
                saveResult = SaveResult.Success;
                CurrentProject.WasSaved();

                // The save directory and recent-project updates are both made within the DeferSave
                // scope, which is disposed before the catch runs.
                using (root.ApplicationViewModel.AppSettings.DeferSave())
                {
                    root.ApplicationViewModel.AppSettings.UserSaveDir = Path.GetDirectoryName(CurrentProject.FilePath);
                    root.ApplicationViewModel.AppSettings.UpdateRecentProjects(CurrentProject.FilePath, CurrentProject.ProjectName);
                }
            }
            catch (Exception ex)
            {
                root.DialogHelper.ShowError(GetWindowViewModel(), LocStrings.Error_SaveProject_Title, LocStrings.Error_SaveProject_Message, ex);
            }
            finally
            {
                // Released in finally so a failed save does not leave every later save waiting
                // forever.
                _projectSaveSemaphore.Release();
            }

            return saveResult;
        }

        private System.Threading.Tasks.Task<SaveResult> SaveProjectActionAsync()
        {
            return SaveProject();
        }

        /// <summary>
        /// Returns a completed task when the license prompt is refused, so the async command
        /// finishes without opening the file dialog.
        /// </summary>
        private System.Threading.Tasks.Task SaveProjectAsActionAsync()
        {
            IRoot root = GetRoot();

            if (!root.LicenseHelper.HasValidLicenseWithPrompt(GetWindowViewModel(), FeatureType.Basic))
                return System.Threading.Tasks.Task.CompletedTask;

            // The chosen path goes through SaveProjectAs, which reopens storage on that file
            // before writing.
            return root.DialogHelper.ShowSaveFileDialogAsync(
                async (filePath) => await SaveProjectAs(filePath),
                "DrabeTia Project|*.pt|All Files|*.*",
                ".pt");
        }

        private void CloseProjectAction()
        {
            // Clearing the properties first detaches the parents and property listeners before the
            // storage is closed.
            CurrentProject = null;
            AttachmentPriceListTabViewModel = null;
            GetRoot().IOManager.CloseStorage();
        }

        private void SummarizeAction()
        {
            IRoot root = GetRoot();
            if (!root.LicenseHelper.HasValidLicenseWithPrompt(GetWindowViewModel(), FeatureType.Basic))
                return;

            try
            {
                // Scores are computed on the model; the loops after it raise notifications so
                // bound views re-read the new values.
                var proj = _currentProject.Project;
                PTSummarizer summarizer = new PTSummarizer(root);
                summarizer.CalculateScores(proj);

                foreach (PTRespondingCompanyViewModel rcvm in _currentProject.RespondingCompanies)
                {
                    rcvm.Scores.RefreshSubScores();
                    // An empty property name signals that all properties of the object changed.
                    rcvm.Scores.NotifyPropertyChangedTEMP(string.Empty);
                }
                foreach (PTViewModelBase eval in _currentProject.TenderEvaluationSettings.FlatHierarchyProxy.FlattenedHierarchy)
                {
                    // In the evaluation hierarchy only expandable container nodes are refreshed;
                    // other node types get no notification.
                    if (eval is PTExpandableContainerViewModel)
                        eval.NotifyPropertyChangedTEMP(string.Empty);
                }

                foreach (PTViewModelBase eval in _currentProject.TenderResultsSettings.FlatHierarchyPriceListsProxy.FlattenedHierarchy)
                {
                    eval.NotifyPropertyChangedTEMP(string.Empty);
                }
                foreach (PTRespondingCompanyViewModel rcvm in _currentProject.RespondingCompanies)
                {
                    // Raised in a separate pass after all scores and result nodes have been
                    // refreshed.
                    rcvm.Scores.NotifyPropertyChangedTEMP(nameof(PTCompanyScoreViewModel.AreAllMandatoryDemandsMet));
                }

                _currentProject.TenderResultsSettings.NotifyPropertyChangedTEMP(nameof(PTTenderResultsViewModel.DCN_Summary));
                // Recalculated scores count as an unsaved change, so the title gains its "*".
                CurrentProject.InvalidateSaveState();
            }
            catch (Exception ex)
            {
                // Any exception from scoring or refreshing is shown as an error instead of
                // propagating to the command.
                root.DialogHelper.ShowError(GetWindowViewModel(), LocStrings.Error_CalculateScores_Title, LocStrings.Error_CalculateScores_Message, ex);
            }
        }

        private void DeleteNode(PTViewModelBase aPTViewModel)
        {
            // Deletion is delegated to the parent container, so a node without a parent cannot be
            // removed.
            if (aPTViewModel.Parent == null)
                throw AssertHelpers.CreateException<NullReferenceException>(this, LocStrings.Exception_DeletedNodeIsMissingReferenceToParentContainer);

            // Only PTContainerViewModel parents know how to delete a child; any other parent type
            // throws.
            if (aPTViewModel.Parent is PTContainerViewModel parent)
                parent.DeleteChildNode(aPTViewModel);
            else
                throw AssertHelpers.CreateException<NotImplementedException>(this, LocStrings.Exception_DeletedNodeParentContainerIsMissingDeleteHandler);
        }

        private void DeleteNodeAction(PTViewModelBase aPTViewModel)
        {
            // Documents and other records get different confirmation texts.
            LocString message = (aPTViewModel is IPTDocumentViewModel) ? LocStrings.Confirm_DeleteDocument : LocStrings.Confirm_DeleteRecord_One;

            Dialogs.Add(new ConfirmDialogViewModel(LocStrings.Confirm_CommonHeader_Delete, message, (aModel, aResult) =>
            {
                // The dialog is closed whether the answer is yes or no.
                Dialogs.Remove(aModel);

                if (aResult)
                {
                    // Marks the project unsaved before deleting, so the flag is already set even
                    // if DeleteNode throws.
                    CurrentProject.InvalidateSaveState();
                    DeleteNode(aPTViewModel);
                }
            }, ConfirmDialogButtons.YesNo));
        }

        private void DeleteNodesAction(List<PTViewModelBase> somePTViewModels)
        {
            // A single item uses the single-item path so the wording matches one record; an empty
            // list still reaches the plural dialog below.
            if (somePTViewModels.Count == 1)
            {
                DeleteNodeAction(somePTViewModels[0]);
                return;
            }

            Dialogs.Add(new ConfirmDialogViewModel(LocStrings.Confirm_CommonHeader_Delete, LocStrings.Confirm_DeleteRecord_Few, (aModel, aResult) =>
            {
                Dialogs.Remove(aModel);

                if (aResult)
                {
                    CurrentProject.InvalidateSaveState();
                    // Deletes in list order; an exception from one node stops the remaining
                    // deletions.
                    foreach (var node in somePTViewModels)
                        DeleteNode(node);
                }
            }, ConfirmDialogButtons.YesNo));
        }

        /// <summary>
        /// Only name and pending-change updates affect the title; every other project property
        /// change is ignored.
        /// </summary>
        private void OnProjectPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(PTProcurementProjectViewModel.ProjectName):
                case nameof(PTProcurementProjectViewModel.HasPendingChanges):
                    NotifyPropertyChanged(nameof(ProjectName));
                    break;
            }
        }
    }
}
