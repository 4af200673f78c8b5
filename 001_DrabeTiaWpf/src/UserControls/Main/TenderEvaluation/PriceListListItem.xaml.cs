/*
 * Row control that TenderEvaluationListItemSelector uses for PTPriceListViewModel items; it only
 * loads its XAML.
 */
using DrabeTia.Core.ViewModels.PTViewModels;
using System.Windows;
using System.Windows.Controls;

namespace DrabeTia.Wpf.UserControls.Main.TenderEvaluation
{
    /// <summary>
    /// Interaction logic for PriceListListItem.xaml
    /// </summary>
    public partial class PriceListListItem : UserControl
    {
        public PriceListListItem()
        {
            InitializeComponent();
        }
    }
}
