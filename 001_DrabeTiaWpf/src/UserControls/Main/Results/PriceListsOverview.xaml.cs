using System.Windows;
using System.Windows.Controls;

namespace DrabeTia.Wpf.UserControls.Main.Results
{
  /// <summary>
  /// Interaction logic for PriceListsOverview.xaml
  /// </summary>
  public partial class PriceListsOverview : UserControl
  {

    /// <summary>
    /// Code-behind only loads the XAML; layout and bindings live there.
    /// </summary>
    public PriceListsOverview()
    {
      InitializeComponent();
    }

  }
}
