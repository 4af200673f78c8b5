/*
 * Code-behind that only loads the results overview's XAML layout; it declares no members of its
 * own.
 */
using System.Windows;
using System.Windows.Controls;

using DrabeTia.Wpf.Helpers;

namespace DrabeTia.Wpf.UserControls.Main.Results
{
    /// <summary>
    /// Interaction logic for ResultOverview.xaml
    /// </summary>
    public partial class ResultOverview : UserControl
    {

        public ResultOverview()
        {
            InitializeComponent();
        }

    }
}
