using System.Windows;
using System.Windows.Controls;

namespace DrabeTia.Wpf.UserControls.Main.Results
{
  /// <summary>
  /// Interaction logic for PriceListListItem.xaml
  /// </summary>
  public partial class PriceListListItem : UserControl
  {

    /// <summary>
    /// Built by ResultsListItemSelector for PTPriceListViewModel items, which become its
    /// DataContext.
    /// </summary>
    public PriceListListItem()
    {
      InitializeComponent();
    }

  }
}
