using System.Windows;
using System.Windows.Controls;


namespace DrabeTia.Wpf.UserControls.Main.Results
{
  /// <summary>
  /// Interaction logic for DemandListItem.xaml
  /// </summary>
  public partial class DemandListItem : UserControl
  {

    /// <summary>
    /// Built by ResultsListItemSelector for PTDemandViewModel items, which become its DataContext.
    /// </summary>
    public DemandListItem()
    {
      InitializeComponent();
    }

  }
}
