using DrabeTia.Core;
using DrabeTia.Wpf.Windows;
using System.Net.Http.Headers;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace DrabeTia.Wpf.UserControls.Main
{
    /// <summary>
    /// Description for RfqResponseCompanyDetails.
    /// </summary>
    public partial class RFQResponseCompanyDetails : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the RfqResponseCompanyDetails class.
        /// </summary>
        public RFQResponseCompanyDetails()
        {
            // Must stay first in the constructor; named elements from the markup are null until it
            // has run.
            InitializeComponent();
        }
    }
}
