/*
 * Code-behind that only loads the selection panel's XAML layout and adds no behaviour.
 */
using System.Windows;
using System.Windows.Controls;


namespace DrabeTia.Wpf.UserControls.Main.SearchPhrase
{
  /// <summary>
  /// Interaction logic for SearchPhraseSelectionPanel.xaml
  /// </summary>
  public partial class SearchPhraseSelectionPanel : UserControl
  {

    public SearchPhraseSelectionPanel()
    {
      InitializeComponent();
    }

  }
}
