using System.Windows;

namespace DrabeTia.Wpf
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Not mapped in WindowClassSelector, so App never opens this window from a view model.
        /// </summary>
        public MainWindow()
        {
            InitializeComponent();
        }
    }
}
