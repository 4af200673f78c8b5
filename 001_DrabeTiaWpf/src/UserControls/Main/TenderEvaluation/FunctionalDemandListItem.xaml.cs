/*
 * Row control for PTFunctionalDemandViewModel items in the tender evaluation list, selected by
 * TenderEvaluationListItemSelector. It adds one bindable SelectedCompanyResponses property so the
 * surrounding XAML can pass a company's response list down into the row.
 */
using DrabeTia.Core.Managers;
using DrabeTia.Core.ViewModels.PTViewModels;
using System.Windows;
using System.Windows.Controls;

namespace DrabeTia.Wpf.UserControls.Main.TenderEvaluation
{
    /// <summary>
    /// Interaction logic for FunctionalDemandListItem.xaml
    /// </summary>
    public partial class FunctionalDemandListItem : UserControl
    {
        /// <summary>
        /// Null by default with no callback; the CLR wrapper below only forwards to GetValue and
        /// SetValue.
        /// </summary>
        public static readonly DependencyProperty SelectedCompanyResponsesProperty =
           DependencyProperty.Register(
               "SelectedCompanyResponses",
               typeof(PTRFQSingleCompanyResponseListViewModel),
               typeof(FunctionalDemandListItem),
               new UIPropertyMetadata(null)
           );

        public PTRFQSingleCompanyResponseListViewModel SelectedCompanyResponses
        {
            get { return (PTRFQSingleCompanyResponseListViewModel)GetValue(SelectedCompanyResponsesProperty); }
            set { SetValue(SelectedCompanyResponsesProperty, value); }
        }

        public FunctionalDemandListItem()
        {
            InitializeComponent();
        }
    }
}
