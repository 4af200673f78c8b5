/*
 * Custom LiveCharts legend control that holds the chart's SeriesViewModel entries in Series and
 * raises PropertyChanged whenever that list reference is replaced.
 */
namespace DrabeTia.Wpf.UserControls.Charts
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Controls;
    using LiveCharts.Wpf;

    /// <summary>
    /// Interaction logic for TotalEvaluationScoreCostPrio1Legend.xaml
    /// </summary>
    public partial class TotalEvaluationScoreCostPrio1Legend : UserControl, IChartLegend
    {
        private List<SeriesViewModel> _series;

        /// <summary>
        /// Initializes a new instance of the <see cref="TotalEvaluationScoreCostPrio1Legend"/> class.
        /// </summary>
        public TotalEvaluationScoreCostPrio1Legend()
        {
            InitializeComponent();
        }

        /// <inheritdoc/>
        public List<SeriesViewModel> Series
        {
            get => _series;
            set
            {
                _series = value;
                // Only replacing the list notifies; adding to or removing from the existing List
                // raises nothing, because List has no change events.
                OnPropertyChanged(nameof(Series));
            }
        }

        /// <inheritdoc/>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <inheritdoc/>
        protected virtual void OnPropertyChanged(string propertyName = null)
        {
            // A caller that passes no name sends null, which WPF bindings treat as all properties
            // having changed.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
