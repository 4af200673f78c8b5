/*
 * Loads its XAML only; ResultsListItemSelector creates it for PTFunctionalDemandDocumentViewModel
 * items.
 */
using System.Windows;
using System.Windows.Controls;

namespace DrabeTia.Wpf.UserControls.Main.Results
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
