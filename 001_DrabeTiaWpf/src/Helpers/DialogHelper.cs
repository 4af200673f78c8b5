/*
 * Serves view models with two kinds of dialogs. In-window dialogs are built as dialog view models
 * and added to a WindowViewModel's Dialogs collection, and their own button commands remove them
 * again. Native open and save file dialogs share _lastOpenFilePath, so each one starts in the
 * folder of the last file picked, or in the user save folder from the app settings before any
 * pick. Init must supply the root before DefaultPath or ShowLockedFeatureDialog is used, because
 * both read through it.
 */
using Microsoft.Win32;
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Input;
using DrabeTia.Core;
using DrabeTia.Core.Localization;
using DrabeTia.Core.Models;
using DrabeTia.Core.ViewModels;
using DrabeTia.Core.ViewModels.Dialogs;
using DrabeTia.Core.Helpers;
using DrabeTia.Core.Factories;
using DrabeTia.Core.MVVM;

namespace DrabeTia.Wpf.Helpers
{
    public class DialogHelper : System.Windows.DependencyObject, Core.Helpers.IDialogHelper
    {
        private IRoot _root = null!;
        /// <summary>
        /// Stays null until a file dialog is confirmed, which is what lets the ?? in each dialog
        /// fall back to DefaultPath.
        /// </summary>
        private string _lastOpenFilePath = null!;

        private static bool VerifyAndCreatePath(string aPath)
        {
            if (!Directory.Exists(aPath))
            {
                Directory.CreateDirectory(aPath);
            }

            return Directory.Exists(aPath);
        }

        #region Public
        /// <summary>
        /// Reads through _root, so it only works after Init has run.
        /// </summary>
        public string DefaultPath => _root.ApplicationViewModel.AppSettings.UserSaveDir;

        public ICommand PlaceholderCommand { get; }

        public object Project { get; private set; } = null!;

        public DialogHelper()
        {
            // Any view model can bind this command to show a placeholder warning in its own
            // window.
            PlaceholderCommand = new RelayCommand<ViewModelBase>(ShowPlaceholderActionAlert);
        }

        public void Init(IRoot aRoot)
        {
            _root = aRoot;
        }

        public void ShowError(WindowViewModel aWindowVM, LocString aTitle, LocString aMessage, ObservableCollection<object> someMessageArgs, string? someDetails = null, string? someExtendedDetails = null)
        {
            if (aWindowVM == null)
            {
                throw this.CreateException<ArgumentNullException>(LocStrings.Exception_InvalidArgument);
            }

            var errorViewModel = new ErrorDialogViewModel()
            {
                Title = aTitle,
                Message = aMessage,
                MessageArgs = someMessageArgs,
                Details = someDetails,
                ExtendedDetails = someExtendedDetails
            };
            // The OK button removes this same instance from the window's Dialogs, so each call
            // produces one dialog that can be dismissed on its own.
            errorViewModel.AddButtons(new Core.ViewModels.Forms.Commands.ButtonCommandModel(LocStrings.CommonButton_OK, new RelayCommand(() =>
            {
                aWindowVM.Dialogs.Remove(errorViewModel);
            })));

            aWindowVM.Dialogs.Add(errorViewModel);
        }

        public void ShowAlert(WindowViewModel aWindowVM, LocString aTitle, LocString aMessage, ObservableCollection<object>? someTitleArgs = null, ObservableCollection<object>? someMessageArgs = null)
        {
            if (aWindowVM == null)
            {
                throw this.CreateException<ArgumentNullException>(LocStrings.Exception_InvalidArgument);
            }

            var alertViewModel = new AlertDialogViewModel()
            {
                Title = aTitle,
                TitleArgs = someTitleArgs,
                Message = aMessage,
                MessageArgs = someMessageArgs
            };
            alertViewModel.AddButtons(new Core.ViewModels.Forms.Commands.ButtonCommandModel(LocStrings.CommonButton_OK, new RelayCommand(() =>
            {
                aWindowVM.Dialogs.Remove(alertViewModel);
            })));

            aWindowVM.Dialogs.Add(alertViewModel);
        }

        public void ShowPlaceholderActionAlert(ViewModelBase aViewModel)
        {
            // Resolves the owning window from the view model, so the alert appears in that view's
            // window.
            ShowAlert(aViewModel.GetWindowViewModel(), LocStrings.Warning_PlaceholderAction_Header, LocStrings.Warning_PlaceholderAction_Message);
        }

        public async Task OpenRFQResponseFileActionAsync(ICommand anOnOpenCommand)
        {
            // With no command given, the method does nothing and does not show the dialog.
            if (anOnOpenCommand != null)
            {
                const string dialogFilter = "Excel Workbook|*.xlsx|All Files|*.*";
                const string dialogDefaultExtension = ".xlsx";
                Task? openTask = null;
                // The callback runs synchronously inside ShowOpenFileDialogAsync once a file is
                // picked, so openTask is already set when that call returns. Awaiting it
                // afterwards makes this method finish only after an async open completes, while a
                // plain ICommand is just executed.
                await ShowOpenFileDialogAsync((aValue) =>
                {
                    // The WPF AsyncRelayCommand derives from this core type, so it passes this
                    // test too.
                    if (anOnOpenCommand is Core.MVVM.AsyncRelayCommand<string> asyncCommand)
                    {
                        openTask = asyncCommand.ExecuteAsync(aValue);
                    }
                    else
                    {
                        anOnOpenCommand.Execute(aValue);
                    }
                }, dialogFilter, dialogDefaultExtension);
                if (openTask != null)
                {
                    await openTask;
                }
            }
        }

        public Task ShowSaveFileDialogAsync(Func<string, Task> anOKAction, string aFilter = "", string aDefaultExtension = "")
        {
            if (anOKAction == null)
            {
                throw this.CreateException<ArgumentNullException>(LocStrings.Exception_InvalidArgument);
            }

            SaveFileDialog saveFileDialog = new()
            {
                InitialDirectory = _lastOpenFilePath ?? DefaultPath,
                DefaultExt = aDefaultExtension,
                Filter = aFilter
            };
            // Only a confirmed dialog records the folder and runs anOKAction, returning that
            // action's task; a cancel returns a completed task without calling it.
            if (saveFileDialog.ShowDialog() == true)
            {
                // Remembered for the next dialog of either kind, open or save.
                _lastOpenFilePath = Path.GetDirectoryName(saveFileDialog.FileName);
                return anOKAction(saveFileDialog.FileName);
            }

            return Task.CompletedTask;
        }

        public Task ShowOpenFileDialogAsync(Action<string> anOKAction, string aFilter = "", string aDefaultExtension = "")
        {
            if (anOKAction == null)
            {
                throw this.CreateException<ArgumentNullException>(LocStrings.Exception_InvalidArgument);
            }

            var openFileDialog = new OpenFileDialog()
            {
                InitialDirectory = _lastOpenFilePath ?? DefaultPath,
                DefaultExt = aDefaultExtension,
                Filter = aFilter
            };
            // The dialog is modal, so by the time this returns a completed task, anOKAction has
            // already run.
            if (openFileDialog.ShowDialog() == true)
            {
                _lastOpenFilePath = Path.GetDirectoryName(openFileDialog.FileName);
                anOKAction(openFileDialog.FileName);
            }

            return Task.CompletedTask;
        }

        public void ShowSuccessfulFileSaveDialog(WindowViewModel aWindowVM, string aFilePath, LocString aTitle, LocString aMessage, LocString anOpenFileButtonText)
        {
            var alertViewModel = new AlertDialogViewModel()
            {
                Title = aTitle,
                Message = aMessage,
            };
            // Each of the three buttons removes the alert after its action, so opening the file or
            // its folder also dismisses the dialog.
            alertViewModel.AddButtons(new Core.ViewModels.Forms.Commands.ButtonCommandModel(anOpenFileButtonText, new RelayCommand(() =>
            {
                FileHelper.OpenFile(aFilePath);
                aWindowVM.Dialogs.Remove(alertViewModel);
            })), new Core.ViewModels.Forms.Commands.ButtonCommandModel(LocStrings.CommonButton_ShowInFolder, new RelayCommand(() =>
            {
                FileHelper.ShowInFolder(aFilePath);
                aWindowVM.Dialogs.Remove(alertViewModel);
            })),
            new Core.ViewModels.Forms.Commands.ButtonCommandModel(LocStrings.CommonButton_Close, new RelayCommand(() =>
            {
                aWindowVM.Dialogs.Remove(alertViewModel);
            })));

            aWindowVM.Dialogs.Add(alertViewModel);
        }

        /// <summary>
        /// Returns the chosen path, or null on cancel, and leaves the export itself to the caller.
        /// </summary>
        public string? ShowExportTenderFileDialog()
        {
            var saveFileDialog = new SaveFileDialog()
            {
                InitialDirectory = _lastOpenFilePath ?? DefaultPath,
                DefaultExt = ".xlsx",
                Filter = "Excel Workbook|*.xlsx|All Files|*.*"
            };
            if (saveFileDialog.ShowDialog() == true)
            {
                _lastOpenFilePath = Path.GetDirectoryName(saveFileDialog.FileName);

                return saveFileDialog.FileName;
            }

            return null;
        }

        public void ShowLockedFeatureDialog(WindowViewModel aWindowVM)
        {
            if (aWindowVM == null)
            {
                throw _root.CreateException<ArgumentException>(LocStrings.Exception_InvalidArgument);
            }

            // The shop link is passed as a message argument for the warning text, and the Buy
            // button reuses its Uri.
            PTHyperlink ShopUrl = new(_root, new Uri(_root.ApplicationViewModel.AppSettings.AppShopUrl), null);
            var dialog = new WarningDialogViewModel()
            {
                Title = LocStrings.Warning_License_Inactive_Title,
                Message = LocStrings.Warning_License_Inactive_LockedFeature_Message,
                MessageArgs = new ObservableCollection<object>() { ShopUrl },
            };
            // The enter-license button opens the activation form in the same window and then
            // closes this warning; Buy navigates to the shop and leaves the warning open.
            dialog.AddButtons(new Core.ViewModels.Forms.Commands.ButtonCommandModel(LocStrings.License_Button_EnterLicense, () =>
            {
                FormBuilder.CreateActivateLicenseForm(aWindowVM, null, () => { });
                dialog.Close();
            }),
            new Core.ViewModels.Forms.Commands.ButtonCommandModel(LocStrings.License_Button_Buy, () =>
            {
                _root.ShellHelper.NavigateToUrl(ShopUrl.Uri);
            }), new Core.ViewModels.Forms.Commands.ButtonCommandModel(LocStrings.CommonButton_Cancel, () =>
            {
                dialog.Close();
            }));

            // Shown through the window's ShowDialog rather than by adding it to Dialogs directly,
            // and closed through dialog.Close in the button actions.
            aWindowVM.ShowDialog(dialog);
        }
        #endregion
    }
}
