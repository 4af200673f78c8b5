/*
 * Shows the start window with its title taken from the entry assembly's AssemblyTitleAttribute. On
 * closing, it saves its window state through the base class and then saves the app settings.
 */
using System.ComponentModel;
using System.Reflection;
using DrabeTia.Core.ViewModels.Start;

namespace DrabeTia.Wpf.Windows
{
    /// <summary>
    /// Interaction logic for PtStartWindow.xaml
    /// </summary>
    public partial class PtStartWindow
    {
        public PtStartWindow()
        {
            InitializeComponent();
            Title = GetTitle();
        }

        protected override void OnWindowClosing(object aSender, CancelEventArgs someArgs)
        {
            base.OnWindowClosing(aSender, someArgs);
                
            PtStartWindowViewModel iStartWindowViewModel = DataContext as PtStartWindowViewModel;
            iStartWindowViewModel?.GetApplicationViewModel()?.AppSettings?.TrySaveAppSettings();       
        }

        private string GetTitle()
        {           
            // Requires an AssemblyTitleAttribute on the entry assembly; without one attr is null
            // and the return line throws.
            AssemblyTitleAttribute attr = Assembly.GetEntryAssembly()!.GetCustomAttribute<AssemblyTitleAttribute>();
            
            return attr.Title;
        }
    }
}
