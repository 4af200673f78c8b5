/*
 * Code-behind for a functional demand revision row; it defines no properties or handlers, and its
 * constructor only loads the XAML layout.
 */
using System.Windows;
using System.Windows.Controls;

namespace DrabeTia.Wpf.UserControls.Main.TenderEvaluation
{
    /// <summary>
    /// Interaction logic for FunctionalDemandResponseRevisionItem.xaml
    /// </summary>
    public partial class FunctionalDemandResponseRevisionItem : UserControl
    {
        public FunctionalDemandResponseRevisionItem()
        {
            InitializeComponent();
        }
    }
}
