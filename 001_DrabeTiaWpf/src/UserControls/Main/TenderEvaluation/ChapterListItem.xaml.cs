/*
 * Row control that TenderEvaluationListItemSelector picks for PTChapterViewModel items; the class
 * only loads its XAML.
 */
using DrabeTia.Core.ViewModels.PTViewModels;
using System.Windows;
using System.Windows.Controls;

namespace DrabeTia.Wpf.UserControls.Main.TenderEvaluation
{
    /// <summary>
    /// Interaction logic for ChapterListItem.xaml
    /// </summary>
    public partial class ChapterListItem : UserControl
    {
        public ChapterListItem()
        {
            InitializeComponent();
        }
    }
}
