/*
 * Code-behind that only loads this summary control's XAML layout; it holds no logic of its own.
 */
using System.Windows;
using System.Windows.Controls;

namespace DrabeTia.Wpf.UserControls.Main.Results
{
  /// <summary>
  /// Interaction logic for AllMandatoryDemandsMetSummary.xaml
  /// </summary>
  public partial class AllMandatoryDemandsMetSummary : UserControl
  {

    public AllMandatoryDemandsMetSummary()
    {
      InitializeComponent();
    }

  }
}
