/*
 * Builds the data for a stacked column chart with ten suppliers, each column split into five
 * stacked segments. The constructor fills every bound property once through SetData: five colors,
 * five series of ten values each, ten labels and a y-axis formatter that appends a percent sign.
 * The properties are plain auto-properties, so assigning them again after construction raises no
 * change notification for bound views.
 */
using System;

using System.Windows.Media;

using LiveCharts;
using LiveCharts.Wpf;

namespace DrabeTia.Core.ViewModels.PTViewModels.Charts
{
    public class TotalEvaluationScoreCostPrioViewModel : ViewModelBase
    {
        #region ---------- Properties ----------
        public SeriesCollection SeriesCollection { get; set; }
        public string[] Labels { get; set; }
        public ColorsCollection ColorSeries { get; set; }
        public Func<double, string> YAxisFormatter { get; set; }
        #endregion

        #region ---------- Constructors ----------
        public TotalEvaluationScoreCostPrioViewModel()
        {
            SetData();
        }
        #endregion

        #region ---------- Helper functions ----------
        private void SetData()
        {
            SetColorSeries();
            SetSeries();
            SetLabels();
            FormatYAxisLabels();
        }
        /// <summary>
        /// Each of the five series holds ten values, one per label position. A column's height is
        /// the sum of the five values at that index, so the first supplier's column is 50 + 3 + 9 +
        /// 7 + 12 = 81.
        /// </summary>
        private void SetSeries()
        {
            SeriesCollection = new SeriesCollection
            {
                new StackedColumnSeries
                {
                    Values = new ChartValues<double> { 50, 49, 46, 41, 46, 26, 27, 33, 33, 29 }
                },
                new StackedColumnSeries
                {
                    Values = new ChartValues<double> { 3, 3, 5, 4, 4, 5, 5, 4, 3, 4 }
                },
                new StackedColumnSeries
                {
                    Values = new ChartValues<double> { 9, 9, 13, 12, 17, 20, 19, 18, 17, 15 }
                },
                new StackedColumnSeries
                {
                    Values = new ChartValues<double> { 7, 7, 3, 7, 3, 10, 9, 9, 7, 9 }
                },
                new StackedColumnSeries
                {
                    Values = new ChartValues<double> { 12, 12, 14, 15, 9, 14, 12, 9, 6, 8 }
                }
            };
        }
        /// <summary>
        /// Ten labels match the ten values in every series. The trailing comma is allowed by C# and
        /// adds no element.
        /// </summary>
        private void SetLabels()
        {
            Labels = new string[]
            {
                "Supplier 1",
                "Supplier 2",
                "Supplier 3",
                "Supplier 4",
                "Supplier 5",
                "Supplier 6",
                "Supplier 7",
                "Supplier 8",
                "Supplier 9",
                "Supplier 10",
            };
        }
        /// <summary>
        /// Five colors are added in order, one for each of the five series.
        /// </summary>
        private void SetColorSeries()
        {
            ColorSeries = new ColorsCollection();
            ColorSeries.Add(Color.FromRgb(68, 114, 196));
            ColorSeries.Add(Color.FromRgb(237, 125, 49));
            ColorSeries.Add(Color.FromRgb(165, 165, 165));
            ColorSeries.Add(Color.FromRgb(255, 192, 0));
            ColorSeries.Add(Color.FromRgb(91, 155, 213));
        }
        private void FormatYAxisLabels()
        {
            // double.ToString uses the current culture, so 81 becomes "81 %" and a fractional
            // value takes that culture's decimal separator.
            YAxisFormatter = val =>
            {
                return val.ToString() + " %";
            };
        }
        #endregion
    }
}
