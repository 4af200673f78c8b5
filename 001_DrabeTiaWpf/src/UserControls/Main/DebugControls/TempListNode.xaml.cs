using System.Windows;
using System.Windows.Controls;

namespace DrabeTia.Wpf.UserControls.Main.DebugControls
{
  /// <summary>
  /// Interaction logic for TempListNode.xaml
  /// </summary>
  public partial class TempListNode : UserControl
  {

    /// <summary>
    /// Fallback control used by both selectors for item types they do not map.
    /// </summary>
    public TempListNode()
    {
      InitializeComponent();
    }

  }
}
