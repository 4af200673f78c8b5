using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using System.ComponentModel;
using DrabeTia.Wpf.Windows;

namespace DrabeTia.Wpf.UserControls.Main
{
    /// <summary>
    /// Description for SupplierContactPanel.
    /// </summary>
    public partial class SupplierContactPanel : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the SupplierContactPanel class.
        /// </summary>
        public SupplierContactPanel()
        {
            // Another SupplierContactPanel exists in the TenderImport namespace; XAML must
            // reference this one through the Main namespace.
            InitializeComponent();
        }
    }
}
