/*
 * Persists a window's position, size and state into the WPF app settings and restores them when
 * the window opens. On SourceInitialized, bounds are read from the WindowViewModel, passed through
 * ScreenHelper, applied, and the window starts listening for changes. Each size change, location
 * change, WM_WINDOWPOSCHANGED message and Closing event then calls SaveWindowState.
 * SaveWindowState writes the settings and copies changed bounds back to the view model.
 * DataContext must be a WindowViewModel before the native source is created.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Interop;
using DrabeTia.Core;
using DrabeTia.Core.MVVM;
using DrabeTia.Core.ViewModels;
using DrabeTia.Wpf.Properties;
using DrabeTia.Wpf.ViewModels;

namespace DrabeTia.Wpf.Windows
{
    public class PTBaseWindow : System.Windows.Window
    {
        public PTBaseWindow()
        {
            SourceInitialized += OnSourceInitialized;
            Closing += OnWindowClosing;
        }

        protected void SaveWindowState()
        {
            // Requires the root's AppSettings to be a WpfAppSettingsViewModel; otherwise the
            // as-cast yields null and the using line throws.
            WpfAppSettingsViewModel tWPFSettings = IRoot.GetRoot(DataContext).ApplicationViewModel.AppSettings as WpfAppSettingsViewModel;

            // The several setters below run inside the DeferSave scope, which is disposed at the
            // end of the block.
            using (tWPFSettings.DeferSave())
            {
                // The state string is written on every call, even when the bounds are unchanged.
                tWPFSettings.WindowState = WindowState.ToString();
                // Persistente Werte übernehmen
                bool tChanged = false;
                // While maximized, Left, Top, Width and Height describe the maximized area, so
                // RestoreBounds is stored instead. Un-maximizing after a restart then returns to
                // the earlier normal size.
                if (WindowState == WindowState.Maximized)
                {
                    if (tWPFSettings.WindowLeft != RestoreBounds.Left ||
                        tWPFSettings.WindowTop != RestoreBounds.Top ||
                        tWPFSettings.WindowWidth != RestoreBounds.Width ||
                        tWPFSettings.WindowHeight != RestoreBounds.Height)
                    {
                        tWPFSettings.WindowLeft = RestoreBounds.Left;
                        tWPFSettings.WindowTop = RestoreBounds.Top;
                        tWPFSettings.WindowWidth = RestoreBounds.Width;
                        tWPFSettings.WindowHeight = RestoreBounds.Height;
                        tChanged = true;
                    }
                }
                else
                {
                    if (tWPFSettings.WindowLeft != Left || tWPFSettings.WindowTop != Top ||
                        tWPFSettings.WindowWidth != Width || tWPFSettings.WindowHeight != Height)
                    {
                        tWPFSettings.WindowLeft = Left;
                        tWPFSettings.WindowTop = Top;
                        tWPFSettings.WindowWidth = Width;
                        tWPFSettings.WindowHeight = Height;
                        tChanged = true;
                    }
                }

                // The view model is updated only when a bound changed. Maximizing without any
                // change to RestoreBounds updates the settings string but leaves IsWindowMaximized
                // on the view model as it was.
                if (tChanged)
                {
                    WindowViewModel tVm = DataContext as WindowViewModel;
                    if (tVm != null)
                    {
                        tVm.WindowLeft = tWPFSettings.WindowLeft;
                        tVm.WindowTop = tWPFSettings.WindowTop;
                        tVm.WindowWidth = tWPFSettings.WindowWidth;
                        tVm.WindowHeight = tWPFSettings.WindowHeight;
                        tVm.IsWindowMaximized = WindowState == WindowState.Maximized;
                    }
                }
            }
        }

        protected void OnSourceInitialized(object aSender, EventArgs someArgs)
        {
            WindowViewModel tVM = DataContext as WindowViewModel;

            Rect tBounds = Helpers.ScreenHelper.GetSafeWindowArea(tVM.WindowLeft, tVM.WindowTop, tVM.WindowWidth, tVM.WindowHeight);

            Left = tBounds.X;
            Top = tBounds.Y;
            Width = tBounds.Width;
            Height = tBounds.Height;
            // The state is applied after the bounds, so those bounds become the normal rectangle
            // behind a maximized window.
            WindowState = tVM.IsWindowMaximized ? WindowState.Maximized : WindowState.Normal;

            // Handler für Größen‑/Lage‑Änderung registrieren
            SizeChanged += OnWindowChanged;
            LocationChanged += OnWindowChanged;
            // The hook needs the native handle, which exists from SourceInitialized onward.
            HwndSource tHwndSource = HwndSource.FromHwnd(new WindowInteropHelper(this).Handle);
            tHwndSource.AddHook(new HwndSourceHook(WindowFilterMessage));
        }

        protected virtual void OnWindowClosing(object aSender, CancelEventArgs someArgs)
        {
            SaveWindowState();
        }

        private void OnWindowChanged(object aSender, EventArgs someArgs)
        {
            SaveWindowState();
        }

        private IntPtr WindowFilterMessage(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            const int WM_WINDOWPOSCHANGED = 0x0047;
            
            if (msg == WM_WINDOWPOSCHANGED)
            {
                SaveWindowState();
            }

            // Returns zero and leaves handled false, so WPF still processes the message.
            return IntPtr.Zero;
        }
    }
}
