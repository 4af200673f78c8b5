/*
 * Loads its XAML only; SearchPhraseListItemSelector creates one for each PTSelectablePhraseProxy
 * item in the phrase list.
 */
using System.Windows;
using System.Windows.Controls;

using DrabeTia.Core.ViewModels.Proxies;

using DrabeTia.Wpf.UserControls.Main.DebugControls;

namespace DrabeTia.Wpf.UserControls.Main.SearchPhrase
{
  /// <summary>
  /// Interaction logic for SearchPhraseListItem.xaml
  /// </summary>
  public partial class SearchPhraseListItem : UserControl
  {

    public SearchPhraseListItem()
    {
      InitializeComponent();
    }

  }
}
