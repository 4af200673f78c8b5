/*
 * Code-behind that only loads this overview control's XAML layout and adds no behaviour.
 */
using System.Windows;
using System.Windows.Controls;

namespace DrabeTia.Wpf.UserControls.Main.Results
{
  /// <summary>
  /// Interaction logic for FunctionalDemandsOverview.xaml
  /// </summary>
  public partial class FunctionalDemandsOverview : UserControl
  {

    public FunctionalDemandsOverview()
    {
      InitializeComponent();
    }

  }
}
