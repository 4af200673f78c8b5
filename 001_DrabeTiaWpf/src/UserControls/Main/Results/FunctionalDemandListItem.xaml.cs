/*
 * Loads its XAML only; ResultsListItemSelector creates it for PTFunctionalDemandViewModel items.
 */
using System.Windows;
using System.Windows.Controls;

namespace DrabeTia.Wpf.UserControls.Main.Results
{
  /// <summary>
  /// Interaction logic for FunctionalDemandListItem.xaml
  /// </summary>
  public partial class FunctionalDemandListItem : UserControl
  {

    public FunctionalDemandListItem()
    {
      InitializeComponent();
    }

  }


}
