/*
 * Runs the main window's menu commands and its closing. Exit, Close Project and closing the window
 * each save the app settings first. If the current project has pending changes, they ask through
 * ShowSaveOnCloseConfirmation and continue in its callback. Closing a project also adds a start
 * window view model carrying this window's restore bounds. App opens that window when it enters
 * the Windows collection, and then this window closes.
 */
using System.ComponentModel;
using System.Windows;
using DrabeTia.Core;
using DrabeTia.Core.MVVM;
using DrabeTia.Core.ViewModels;
using DrabeTia.Core.ViewModels.Start;
using DrabeTia.Core.Types;

namespace DrabeTia.Wpf.Windows
{
    /// <summary>
    /// Interaktionslogik für PtMainWindow.xaml
    /// </summary>
    public partial class PtMainWindow : PTBaseWindow
    {
        public PtMainWindow()
        {
            InitializeComponent();
            mniExit.Command = new RelayCommand(ShutdownApplicationAction);
            // Can execute only while DataContext is a PTMainWindowViewModel whose
            // CloseProjectCommand can execute; it is false without a view model.
            mniCloseProject.Command = new RelayCommand(CloseProjectAction, () => (DataContext as PTMainWindowViewModel)?.CloseProjectCommand.CanExecute(this) ?? false);
        }
 
  
        protected override void OnWindowClosing(object aSender, CancelEventArgs someArgs)
        {
            // Window state is saved before any possible cancel below.
            base.OnWindowClosing(aSender, someArgs); // SaveWindowState
            
            PTMainWindowViewModel iMainWindowViewModel = DataContext as PTMainWindowViewModel;
            
            if (iMainWindowViewModel is null)
                return;
            
            iMainWindowViewModel.GetApplicationViewModel()?.AppSettings?.TrySaveAppSettings();

            if (iMainWindowViewModel.CurrentProject is not null && iMainWindowViewModel.CurrentProject.HasPendingChanges)
            {
                // Cancelling keeps the window open during the prompt. The callback unhooks this
                // handler so its own Close does not prompt again, saves the state and closes.
                someArgs.Cancel = true;
                iMainWindowViewModel.ShowSaveOnCloseConfirmation(EWindowClosingIntent.CloseWindow , () =>
                {
                    Closing -= OnWindowClosing;
                    SaveWindowState();
                    Close(); 
                });
            }
        }

        private void ShutdownApplicationAction()
        {
            PTMainWindowViewModel iMainWindowViewModel = DataContext as PTMainWindowViewModel;
            
            iMainWindowViewModel?.GetApplicationViewModel()?.AppSettings?.TrySaveAppSettings();
            
            if (iMainWindowViewModel is not null && iMainWindowViewModel.CurrentProject is not null && iMainWindowViewModel.CurrentProject.HasPendingChanges)
            {
                // Shutdown happens only in the callback, after the confirmation.
                iMainWindowViewModel.ShowSaveOnCloseConfirmation(EWindowClosingIntent.ExitApplication , () => { Application.Current.Shutdown();});
            }
            else
            {
                Application.Current.Shutdown();
            }
        }
        
        private void CloseProjectAction()
        {
            var mainWindowViewModel = DataContext as PTMainWindowViewModel;

            // True only when the view model and its project are both non-null and
            // HasPendingChanges is set.
            if (mainWindowViewModel?.CurrentProject is { HasPendingChanges: true })
            {
                mainWindowViewModel.ShowSaveOnCloseConfirmation(EWindowClosingIntent.CloseProject, () => { CloseProjectAndOpenStartWindow(mainWindowViewModel); });
            }
            else
            {
                CloseProjectAndOpenStartWindow(mainWindowViewModel);
            }
        }

        private void CloseProjectAndOpenStartWindow(PTMainWindowViewModel? aMainWindowViewModel)
        {
            aMainWindowViewModel?.GetApplicationViewModel()?.AppSettings?.TrySaveAppSettings();

            // Unhooked so the Close below skips the pending-changes prompt.
            Closing -= OnWindowClosing;
            SaveWindowState();
            CloseProject(aMainWindowViewModel);
            // The start window is queued before Close; App's Closed handler then removes this
            // window's view model.
            OpenStartWindow();
            Close();
        }

        private void CloseProject(PTMainWindowViewModel? mainWindowViewModel)
        {
            if (mainWindowViewModel?.CloseProjectCommand.CanExecute(this) == true)
            {
                mainWindowViewModel.CloseProjectCommand.Execute(this); 
            }
        }

        private void OpenStartWindow()
        {
            ApplicationViewModel tApp =IRoot.GetRoot(DataContext).ApplicationViewModel;
            // Gets the main window's normal rectangle and maximized flag, so the start window
            // opens in the same place.
            tApp.Windows.Add(new PtStartWindowViewModel(Root.Instance)
            {
                WindowLeft = RestoreBounds.Left,
                WindowTop = RestoreBounds.Top,
                WindowWidth = RestoreBounds.Width,
                WindowHeight = RestoreBounds.Height,
                IsWindowMaximized = WindowState == WindowState.Maximized
            });
        }
    }
}
