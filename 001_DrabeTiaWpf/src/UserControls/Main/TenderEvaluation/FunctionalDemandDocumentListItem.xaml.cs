/*
 * Row control that TenderEvaluationListItemSelector uses for PTFunctionalDemandDocumentViewModel
 * items; the class only loads its XAML and adds nothing else.
 */
using DrabeTia.Core.ViewModels.PTViewModels;
using System.Windows;
using System.Windows.Controls;

namespace DrabeTia.Wpf.UserControls.Main.TenderEvaluation
{
    /// <summary>
    /// Interaction logic for FunctionalDemandDocumentListItem.xaml
    /// </summary>
    public partial class FunctionalDemandDocumentListItem : UserControl
    {
        public FunctionalDemandDocumentListItem()
        {
            InitializeComponent();
        }
    }
}
