/*
 * Revision row control that carries one bindable value, an evaluation compliance level held as a
 * LocString, for its XAML to use; it has no logic beyond the dependency property and its wrapper.
 */
using DrabeTia.Core.Models;
using DrabeTia.Core.ViewModels.PTViewModels;
using System.Windows;
using System.Windows.Controls;

namespace DrabeTia.Wpf.UserControls.Main.TenderEvaluation
{
    /// <summary>
    /// Interaction logic for DemandResponseRevisionItem.xaml
    /// </summary>
    public partial class DemandResponseRevisionItem : UserControl
    {
        /// <summary>
        /// Default is null and there is no change callback; reads and writes go through GetValue
        /// and SetValue in the wrapper below.
        /// </summary>
        public static readonly DependencyProperty EvalComplianceLevelProperty =
         DependencyProperty.Register(
             "EvalComplianceLevel",
             typeof(LocString),
             typeof(DemandResponseRevisionItem),
             new UIPropertyMetadata(null)
         );

        public LocString EvalComplianceLevel
        {
            get { return (LocString)GetValue(EvalComplianceLevelProperty); }
            set { SetValue(EvalComplianceLevelProperty, value); }
        }

        public DemandResponseRevisionItem()
        {
            InitializeComponent();
        }
    }
}
