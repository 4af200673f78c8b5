/*
 * Loads its XAML only; ResultsListItemSelector creates it for PTPriceArticleInfoViewModel items.
 */
using System.Windows;
using System.Windows.Controls;


namespace DrabeTia.Wpf.UserControls.Main.Results
{
  /// <summary>
  /// Interaction logic for PriceArticleInfoListItem.xaml
  /// </summary>
  public partial class PriceArticleInfoListItem : UserControl
  {

    public PriceArticleInfoListItem()
    {
      InitializeComponent();
    }

  }
}
