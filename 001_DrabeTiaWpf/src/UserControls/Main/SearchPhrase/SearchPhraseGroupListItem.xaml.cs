/*
 * Code-behind for a list item control that defines no properties or handlers; its constructor just
 * builds the XAML-defined visual tree.
 */
using DrabeTia.Core.ViewModels.PTViewModels;
using System.Windows;
using System.Windows.Controls;

namespace DrabeTia.Wpf.UserControls.Main.SearchPhrase
{
    /// <summary>
    /// Interaction logic for SearchPhraseGroupListItem.xaml
    /// </summary>
    public partial class SearchPhraseGroupListItem : UserControl
    {
        public SearchPhraseGroupListItem()
        {
            InitializeComponent();
        }
    }
}
