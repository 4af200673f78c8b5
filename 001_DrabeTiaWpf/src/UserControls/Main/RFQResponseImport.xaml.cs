/*
 * Code-behind for a user control that adds no logic of its own; its constructor only loads the
 * XAML layout.
 */
using System.Windows;
using System.Windows.Controls;
using DrabeTia.Core;
using DrabeTia.Core.ViewModels;
using DrabeTia.Core.Managers;

namespace DrabeTia.Wpf.UserControls.Main
{
    /// <summary>
    /// Interaction logic for RFQResponseImport.xaml
    /// </summary>
    public partial class RFQResponseImport : UserControl
    {
        public RFQResponseImport()
        {
            InitializeComponent();
        }
    }
}
