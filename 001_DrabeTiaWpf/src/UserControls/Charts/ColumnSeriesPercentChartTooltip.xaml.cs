/*
 * Custom LiveCharts tooltip view that acts as its own binding source: the chart assigns
 * TooltipData to Data, and the setter raises PropertyChanged for "Data" so the markup refreshes
 * with the hovered points.
 */
namespace DrabeTia.Wpf.UserControls.Charts
{
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Windows.Controls;
    using LiveCharts;
    using LiveCharts.Wpf;

    /// <summary>
    /// Interaction logic for ColumnSeriesPercentChartTooltip.xaml
    /// </summary>
    public partial class ColumnSeriesPercentChartTooltip : UserControl, IChartTooltip
    {
        private TooltipData _data;

        /// <summary>
        /// Initializes a new instance of the <see cref="ColumnSeriesPercentChartTooltip"/> class.
        /// </summary>
        public ColumnSeriesPercentChartTooltip()
        {
            this.InitializeComponent();
            // Bindings in the markup resolve against this control's own Data and SelectionMode,
            // with no separate view model in between.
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
                // CallerMemberName supplies "Data" here, and the event fires on every assignment,
                // even when the same object is set again.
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
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
