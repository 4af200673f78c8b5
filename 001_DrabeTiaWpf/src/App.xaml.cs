/*
 * Keeps a single instance of the program running through a named mutex, builds the root services,
 * and ties window lifetime to a view-model collection. Adding a WindowViewModel to
 * ApplicationViewModel.Windows opens a matching Window. Removing one closes its window, and a
 * window closed by the user removes its view model. The constructor registers the collection
 * handler before OnAppStartup adds the first start window. That order lets startup open its window
 * just by adding to the collection.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Windows;
using DrabeTia.Core;
using DrabeTia.Core.Helpers;
using DrabeTia.Core.Managers.DataProtectors;
using DrabeTia.Core.Managers.IO;
using DrabeTia.Core.ViewModels;
using DrabeTia.Core.ViewModels.Start;
using DrabeTia.Wpf.Helpers;
using DrabeTia.Wpf.Managers.DataProtectors;
using DrabeTia.Wpf.Managers.IO;
using DrabeTia.Wpf.Managers.Platform;
using DrabeTia.Wpf.Properties;
using DrabeTia.Wpf.ViewModels;
using DrabeTia.Wpf.Windows;

namespace DrabeTia.Wpf
{
    public partial class App : Application
    {
        /// <summary>
        /// Created with initiallyOwned true and held in a static field, so the named mutex stays
        /// referenced for the whole run.
        /// </summary>
        private static readonly System.Threading.Mutex _mutex =
            new System.Threading.Mutex(true, "com.drabetia.wpf.82890797-B081-4426-8D25-7F06C84B236D");

        private IRoot _root;

        public App()
        {
            // Zero timeout returns at once. The first instance already owns the mutex from
            // construction, so its wait succeeds. A later instance gets false and exits with code
            // 0 before it opens the settings file, which the first instance holds.
            if (!_mutex.WaitOne(TimeSpan.Zero, true))
            {
                Environment.Exit(0);
                return;
            }

            // The returned root is stored in _root, and every later handler reads its
            // ApplicationViewModel.
            _root = Root.Init(
                new PTIO_DefaultManager(),
                new PTWindowsDataProtector(),
                new WpfAppSettingsViewModel(),
                null,
                null,
                null,
                null,
                null,
                null,
                null, // DemandHelper
                null, // ApplicationViewModel
                new DialogHelper(),
                null,
                new PTPlatformManager(),
                new RichTextHelper(),
                new ShellHelper()
            );

            ApplicationViewModel tAppViewModel = _root.ApplicationViewModel;
            // Registered under the key "ApplicationViewModel" so XAML resources can refer to it.
            Resources.Add("ApplicationViewModel", tAppViewModel);
            // Uses the weak event manager, so the App is not held by a strong subscription on the
            // collection.
            CollectionChangedEventManager.AddHandler(tAppViewModel.Windows, OnWindowsChanged);
        }

        private void OnAppStartup(object sender, StartupEventArgs e)
        {
            ApplicationViewModel tAppViewModel = _root.ApplicationViewModel;
            
            // 1. Open Start Window
            AppSettings tProps = tAppViewModel.AppSettings.AppSettings as AppSettings;
            ObservableCollection<WindowViewModel> tVMs = tAppViewModel.Windows;
            PtStartWindowViewModel tStartModel = new PtStartWindowViewModel(_root);
            // Hier die gespeicherten Werte anwenden
            tStartModel.WindowLeft = tProps.WindowLeft;
            tStartModel.WindowTop = tProps.WindowTop;
            tStartModel.WindowWidth = tProps.WindowWidth;
            tStartModel.WindowHeight = tProps.WindowHeight;
            tStartModel.IsWindowMaximized = tProps.WindowState == WindowState.Maximized.ToString();

            // Adding raises CollectionChanged, which runs OnWindowsChanged and then OpenWindow;
            // this line is what shows the start window.
            tVMs.Add(tStartModel);
        }

        private void OnWindowsChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Only Add and Remove are acted on; Replace, Move and Reset change no windows.
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    foreach (WindowViewModel tItem in e.NewItems)
                    {
                        OpenWindow(tItem);
                    }
                    break;
                case NotifyCollectionChangedAction.Remove:
                    foreach (WindowViewModel tItem in e.OldItems)
                    {
                        CloseWindow(tItem);
                    }
                    break;
            }
        }

        private void OpenWindow(WindowViewModel viewModel)
        {
            WindowClassSelector tWindowSelector = (WindowClassSelector)Resources["WindowClassSelector"];
            // The selector's template carries the window class in VisualTree.Type, and the window
            // is created from it through its parameterless constructor. This works only for view
            // model types the selector maps.
            Window tWindow = (Window)Activator.CreateInstance(tWindowSelector.SelectTemplate(viewModel, null).VisualTree.Type);
            tWindow.DataContext = (WindowViewModel)viewModel;
            // This subscription lets a window closed by the user take its view model out of the
            // collection.
            tWindow.Closed += OnWindowClosed;
            tWindow.Show();
        }

        private void CloseWindow(WindowViewModel viewModel)
        {
            // Matches by reference on DataContext, so every open window bound to this view model
            // is closed.
            foreach (Window tWindow in Windows)
            {
                if (tWindow.DataContext == viewModel)
                {
                    tWindow.Close();
                }
            }
        }

        private void OnWindowClosed(object sender, EventArgs e)
        {
            Window tWindow = (Window)sender;
            // Unhooked before Remove, so this handler runs at most once for each window.
            tWindow.Closed -= OnWindowClosed;
            WindowViewModel tVMBase = (WindowViewModel) tWindow.DataContext;
            _root.ApplicationViewModel.Windows.Remove(tVMBase);
        }
    }
}
