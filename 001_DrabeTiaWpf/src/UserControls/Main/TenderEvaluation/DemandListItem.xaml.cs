/*
 * Row control for demand items in the tender evaluation list, chosen by
 * TenderEvaluationListItemSelector for PTDemandViewModel items. It exposes two dependency
 * properties, a company's response list and a bid compliance level, so the XAML that hosts the row
 * can bind both values into it; each stays null until something sets it.
 */
using DrabeTia.Core.Managers;
using DrabeTia.Core.Models;
using DrabeTia.Core.ViewModels;
using DrabeTia.Core.ViewModels.PTViewModels;
using System.Windows;
using System.Windows.Controls;

namespace DrabeTia.Wpf.UserControls.Main.TenderEvaluation
{
    /// <summary>
    /// Interaction logic for DemandListItem.xaml
    /// </summary>
    public partial class DemandListItem : UserControl
    {
        /// <summary>
        /// Registered with a null default and no change callback, so the control only reflects
        /// whatever value a binding or setter supplies.
        /// </summary>
        public static readonly DependencyProperty SelectedCompanyResponsesProperty =
           DependencyProperty.Register(
               "SelectedCompanyResponses",
               typeof(PTRFQSingleCompanyResponseListViewModel),
               typeof(DemandListItem),
               new UIPropertyMetadata(null)
           );

        public PTRFQSingleCompanyResponseListViewModel SelectedCompanyResponses
        {
            get { return (PTRFQSingleCompanyResponseListViewModel)GetValue(SelectedCompanyResponsesProperty); }
            set { SetValue(SelectedCompanyResponsesProperty, value); }
        }

        /// <summary>
        /// Same pattern as the property above, but it holds a LocString; the wrapper casts the
        /// stored value back on read.
        /// </summary>
        public static readonly DependencyProperty BidComplianceLevelProperty =
          DependencyProperty.Register(
              "BidComplianceLevel",
              typeof(LocString),
              typeof(DemandListItem),
              new UIPropertyMetadata(null)
          );

        public LocString BidComplianceLevel
        {
            get { return (LocString)GetValue(BidComplianceLevelProperty); }
            set { SetValue(BidComplianceLevelProperty, value); }
        }


        public DemandListItem()
        {
            InitializeComponent();
        }
    }
}
