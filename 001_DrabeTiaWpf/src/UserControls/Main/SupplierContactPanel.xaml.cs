using DrabeTia.Wpf.Core;
using System.Windows;
using System.Windows.Controls;
using MailKit.Net.Smtp;
using MailKit;
using MimeKit;
using System.Windows.Threading;
using System.ComponentModel;
using DrabeTia.Core.Handler;
using DrabeTia.Core.PTServerModels.Responses;
using DrabeTia.Wpf.DialogBoxes;
using DrabeTia.Core.PTServerModels.Enums;
using DrabeTia.Wpf.Wizards;
using DrabeTia.Wpf.Windows;
using DrabeTia.Wpf.Printing;
using DrabeTia.Core.ViewModels.TemporaryViewModels;

namespace DrabeTia.Wpf.UserControls.Main
{
    /// <summary>
    /// Description for SupplierContactPanel.
    /// </summary>
    public partial class SupplierContactPanel : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the SupplierContactPanel class.
        /// </summary>
        public SupplierContactPanel()
        {
            // Another SupplierContactPanel exists in the TenderImport namespace; XAML must
            // reference this one through the Main namespace.
            InitializeComponent();
        }
    }
}
