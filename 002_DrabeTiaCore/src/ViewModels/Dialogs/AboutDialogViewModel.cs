#region

using System;
using System.Reflection;
using System.Windows;
using System.Windows.Input;
using DrabeTia.Core.Models;
using DrabeTia.Core.MVVM;

#endregion

namespace DrabeTia.Core.ViewModels.Dialogs {
    public class AboutDialogViewModel : DialogViewModel {
        public ICommand CloseCommand { get; }

        public string AppTitle => Assembly.GetEntryAssembly().GetCustomAttribute<AssemblyTitleAttribute>()?.Title;

        public object AppVersion => Assembly.GetEntryAssembly().GetName().Version;
        public object AppPhase => "";

        public string Copyright => Assembly.GetEntryAssembly().GetCustomAttribute<AssemblyCopyrightAttribute>()?.Copyright;

        public PTHyperlink AppWebsiteUrl { get; }

        public AboutDialogViewModel(IRoot aRoot) : base() {
            CloseCommand = new RelayCommand(OnCloseAction);
            AppWebsiteUrl = new PTHyperlink(aRoot, new Uri(aRoot.ApplicationViewModel.AppSettings.AppWebsiteUrl), null);
        }

        /// <summary>
        /// Closing removes this dialog from the dialog list of the window view model that holds it.
        /// </summary>
        private void OnCloseAction() {
            GetWindowViewModel().Dialogs.Remove(this);
        }
    }
}
