using DrabeTia.Wpf.Core;
using System.Windows;
using System.Windows.Controls;
using MailKit.Net.Smtp;
using MailKit;
using MimeKit;
using System.Windows.Threading;
using DrabeTia.Core.Handler;
using DrabeTia.Core.PTServerModels.Responses;
using DrabeTia.Wpf.DialogBoxes;
using DrabeTia.Core.PTServerModels.Enums;
using DrabeTia.Wpf.Wizards;
using DrabeTia.Wpf.Windows;
using DrabeTia.Wpf.Printing;
using DrabeTia.Core.ViewModels.TemporaryViewModels;
using DrabeTia.Core.Models;

namespace DrabeTia.Wpf.UserControls.Main.TenderImport
{
    /// <summary>
    /// Interaction logic for SupplierContactPanel.xaml
    /// </summary>
    public partial class SupplierContactPanel : UserControl
    {
        /// <summary>
        /// Not the Main SupplierContactPanel: same name, separate class, so markup and changes must
        /// target the right namespace.
        /// </summary>
        public SupplierContactPanel()
        {
            // Loads this control's own XAML file.
            InitializeComponent();
        }
    }
}
