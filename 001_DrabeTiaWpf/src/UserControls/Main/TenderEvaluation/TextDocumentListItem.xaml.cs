/*
 * Row control shared by PTDemandDocumentViewModel and PTPolicyRegulatoryDocumentViewModel items in
 * the selector's table; it only loads its XAML.
 */
using DrabeTia.Core.ViewModels.PTViewModels;
using System.Windows;
using System.Windows.Controls;

namespace DrabeTia.Wpf.UserControls.Main.TenderEvaluation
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
