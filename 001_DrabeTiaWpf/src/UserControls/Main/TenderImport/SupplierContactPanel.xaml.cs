/*
 * Code-behind for the tender import supplier contact panel; apart from loading its XAML in the
 * constructor it declares no members or logic.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using DrabeTia.Wpf.Windows;
using DrabeTia.Core.Models;

namespace DrabeTia.Wpf.UserControls.Main.TenderImport
{
    /// <summary>
    /// Interaction logic for SupplierContactPanel.xaml
    /// </summary>
    public partial class SupplierContactPanel : UserControl
    {
        public SupplierContactPanel()
        {
            InitializeComponent();
        }
    }
}
