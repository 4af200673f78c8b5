using DrabeTia.Wpf.Core;
using System.Windows;
using System.Windows.Controls;
using DrabeTia.Core;
using DrabeTia.Wpf.SortAdorners;
using DrabeTia.Core.PTServerModels.Enums;
using DrabeTia.Core.PTServerModels.Responses;
using DrabeTia.Wpf.DialogBoxes;
using FontAwesome.WPF;
using DrabeTia.Core.ViewModels;
using DrabeTia.Core.Controller;
using DrabeTia.Core.Managers;
using DrabeTia.Wpf.Wizards;

namespace DrabeTia.Wpf.UserControls.Main
{
    /// <summary>
    /// Interaction logic for RFQResponseImport.xaml
    /// </summary>
    public partial class RFQResponseImport : UserControl
    {
        public RFQResponseImport()
        {
            // Loads the XAML markup; any code added to this constructor must come after this call.
            InitializeComponent();
        }
    }
}
