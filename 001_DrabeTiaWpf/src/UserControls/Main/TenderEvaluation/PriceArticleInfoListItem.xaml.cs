/*
 * Row control for PTPriceArticleInfoViewModel items, chosen by TenderEvaluationListItemSelector.
 * Unlike the demand rows, its SelectedCompanyResponses property is typed for price item responses,
 * so a binding has to supply that view model type.
 */
using DrabeTia.Core.ViewModels.PTViewModels;
using System.Windows;
using System.Windows.Controls;

namespace DrabeTia.Wpf.UserControls.Main.TenderEvaluation
{
    /// <summary>
    /// Interaction logic for PriceArticleInfoListItem.xaml
    /// </summary>
    public partial class PriceArticleInfoListItem : UserControl
    {

        /// <summary>
        /// Registered with a null default and no change handling; the wrapper casts the stored
        /// value back to the price item response type.
        /// </summary>
        public static readonly DependencyProperty SelectedCompanyResponsesProperty =
          DependencyProperty.Register(
              "SelectedCompanyResponses",
              typeof(PTRFQSingleCompanyPriceItemResponseListViewModel),
              typeof(PriceArticleInfoListItem),
              new UIPropertyMetadata(null)
          );

        public PTRFQSingleCompanyPriceItemResponseListViewModel SelectedCompanyResponses
        {
            get { return (PTRFQSingleCompanyPriceItemResponseListViewModel)GetValue(SelectedCompanyResponsesProperty); }
            set { SetValue(SelectedCompanyResponsesProperty, value); }
        }

        public PriceArticleInfoListItem()
        {
            InitializeComponent();
        }
    }
}
