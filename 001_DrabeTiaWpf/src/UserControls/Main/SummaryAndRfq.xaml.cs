/*
 * Code-behind for a user control that holds no state, properties or event handlers of its own.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using DrabeTia.Core;
using DrabeTia.Core.Managers;
using Newtonsoft.Json.Schema;
using Newtonsoft.Json;
using DrabeTia.Wpf.Windows;
using DrabeTia.Wpf.Managers;
using DrabeTia.Core.ViewModels.PTViewModels;

namespace DrabeTia.Wpf.UserControls.Main
{
    /// <summary>
    /// Description for SummaryAndRfq.
    /// </summary>
    public partial class SummaryAndRfq : UserControl
    {
        public SummaryAndRfq()
        {
            // InitializeComponent builds the controls declared in the XAML; everything this
            // control shows is defined there, since the class adds nothing else.
            InitializeComponent();
        }
    }
}
