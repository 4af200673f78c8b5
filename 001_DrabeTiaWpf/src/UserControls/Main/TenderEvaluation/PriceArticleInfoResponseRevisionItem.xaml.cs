/*
 * Code-behind for a price article revision row; it defines no properties or handlers, and its
 * constructor only loads the XAML layout.
 */
using System.Windows;
using System.Windows.Controls;

namespace DrabeTia.Wpf.UserControls.Main.TenderEvaluation
{
    /// <summary>
    /// Interaction logic for PriceArticleInfoResponseRevisionItem.xaml
    /// </summary>
    public partial class PriceArticleInfoResponseRevisionItem : UserControl
    {
        public PriceArticleInfoResponseRevisionItem()
        {
            InitializeComponent();
        }
    }
}
