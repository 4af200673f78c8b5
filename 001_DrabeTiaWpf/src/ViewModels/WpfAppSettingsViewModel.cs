/*
 * Exposes the main window's left, top, width, height and state as bindable properties over the WPF
 * settings model. That model is reached by casting the base class's AppSettings. Every setter goes
 * through SetWindowSetting, which writes the model and raises PropertyChanged only when the value
 * really changes. CreateDefaultModel returns the WPF AppSettings type that the cast expects.
 */
using System.Runtime.CompilerServices;
using DrabeTia.Core.ViewModels;
using DrabeTia.Wpf.Properties;

namespace DrabeTia.Wpf.ViewModels
{
    /// <summary>
    /// The settings of the WPF program: the core settings plus the main window's placement, which
    /// is saved with them.
    /// </summary>
    public class WpfAppSettingsViewModel : AppSettingsViewModel
    {
        /// <summary>
        /// The cast throws if AppSettings holds any other IAppSettings implementation.
        /// </summary>
        private AppSettings WpfSettings => (AppSettings)AppSettings;

        public double WindowLeft
        {
            get => WpfSettings.WindowLeft;
            set => SetWindowSetting(WpfSettings.WindowLeft, value, v => WpfSettings.WindowLeft = v);
        }

        public double WindowTop
        {
            get => WpfSettings.WindowTop;
            set => SetWindowSetting(WpfSettings.WindowTop, value, v => WpfSettings.WindowTop = v);
        }

        public double WindowWidth
        {
            get => WpfSettings.WindowWidth;
            set => SetWindowSetting(WpfSettings.WindowWidth, value, v => WpfSettings.WindowWidth = v);
        }

        public double WindowHeight
        {
            get => WpfSettings.WindowHeight;
            set => SetWindowSetting(WpfSettings.WindowHeight, value, v => WpfSettings.WindowHeight = v);
        }

        public string WindowState
        {
            get => WpfSettings.WindowState;
            set => SetWindowSetting(WpfSettings.WindowState, value, v => WpfSettings.WindowState = v);
        }

        /// <summary>
        /// A changed value marks the settings changed, so that they are saved.
        /// </summary>
        private void SetWindowSetting<T>(T anOldValue, T aNewValue, Action<T> aSetter, [CallerMemberName] string aPropertyName = null)
        {
            // An equal value returns without writing or notifying, so setting the same value again
            // raises nothing.
            if (EqualityComparer<T>.Default.Equals(anOldValue, aNewValue))
                return;

            aSetter(aNewValue);
            // CallerMemberName supplies the calling property's name, for example "WindowTop" from
            // WindowTop's setter.
            InvokePropertyChanged(aPropertyName);
        }

        protected override Core.Properties.IAppSettings CreateDefaultModel() => new AppSettings();
    }
}
