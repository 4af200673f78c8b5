/*
 * Code-behind for the tender evaluation user control; beyond loading the XAML in its constructor
 * it defines no members, handlers or state.
 */
using DrabeTia.Core.ViewModels.PTViewModels;
using System.Windows;
using System.Windows.Controls;
using DrabeTia.Wpf.Windows;
using DrabeTia.Core;
using DrabeTia.Core.Managers;
using DrabeTia.Wpf.Managers;

namespace DrabeTia.Wpf.UserControls.Main.TenderEvaluation
{
    /// <summary>
    /// Interaction logic for TenderEvaluation.xaml
    /// </summary>
    public partial class TenderEvaluation : UserControl
    {
        public TenderEvaluation()
        {
            InitializeComponent();
        }
    }
}
