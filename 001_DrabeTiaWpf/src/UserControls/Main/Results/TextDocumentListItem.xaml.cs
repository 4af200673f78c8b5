/*
 * Loads its XAML only; ResultsListItemSelector uses it for demand and policy document view models.
 */
using System.Windows;
using System.Windows.Controls;

namespace DrabeTia.Wpf.UserControls.Main.Results
{
  /// <summary>
  /// Interaction logic for TextDocumentListItem.xaml
  /// </summary>
  public partial class TextDocumentListItem : UserControl
  {

    public TextDocumentListItem()
    {
      InitializeComponent();
    }

  }
}
