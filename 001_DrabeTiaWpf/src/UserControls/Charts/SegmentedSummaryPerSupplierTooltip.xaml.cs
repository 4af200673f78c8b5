/*
 * Hover tooltip for the segmented per-supplier chart that binds to itself; Data is its only
 * notifying property, so replacing the TooltipData is what makes the displayed values change.
 */
namespace DrabeTia.Wpf.UserControls.Charts
{
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Windows.Controls;
    using LiveCharts;
    using LiveCharts.Wpf;

    /// <summary>
    /// Interaction logic for SegmentedSummaryPerSupplierTooltip.xaml
    /// </summary>
    public partial class SegmentedSummaryPerSupplierTooltip : UserControl, IChartTooltip
    {
        private TooltipData _data;

        /// <summary>
        /// Initializes a new instance of the <see cref="SegmentedSummaryPerSupplierTooltip"/> class.
        /// </summary>
        public SegmentedSummaryPerSupplierTooltip()
        {
            this.InitializeComponent();
            // Without this self-assignment the markup's bindings would look for Data on an
            // inherited DataContext instead of on this control.
            this.DataContext = this;
        }

        /// <inheritdoc/>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <inheritdoc/>
        public TooltipData Data
        {
            get { return this._data; }
            set
            {
                this._data = value;
                this.OnPropertyChanged();
            }
        }

        /// <inheritdoc/>
        public TooltipSelectionMode? SelectionMode { get; set; }

        /// <inheritdoc/>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            if (this.PropertyChanged != null)
            {
                // When called from the Data setter, propertyName is "Data" through
                // CallerMemberName; a derived class can override this to react before raising or
                // instead of raising.
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
