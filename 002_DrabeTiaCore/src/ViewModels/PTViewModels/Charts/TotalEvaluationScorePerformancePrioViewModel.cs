/*
 * Supplies a stacked column chart for ten suppliers, with five segments per column and a
 * percent-formatted y axis. All four bound properties are set once by the constructor through
 * SetData. They are auto-properties without notification, so a bound chart sees only the values
 * present when it binds. The series values differ from those of the cost chart, while the colors,
 * labels and formatter are the same.
 */
using System;

using System.Windows.Media;

using LiveCharts;
using LiveCharts.Wpf;

namespace DrabeTia.Core.ViewModels.PTViewModels.Charts
{
    public class TotalEvaluationScorePerformancePrioViewModel : ViewModelBase
    {
        #region ---------- Properties ----------
        public SeriesCollection SeriesCollection { get; set; }
        public string[] Labels { get; set; }
        public ColorsCollection ColorSeries { get; set; }
        public Func<double, string> YAxisFormatter { get; set; }
        #endregion

        #region ---------- Constructors ----------
        public TotalEvaluationScorePerformancePrioViewModel()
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
        /// Series order matches the order of the five colors. Each column is the sum of its five
        /// values at one index, so the first supplier's column is 35 + 6 + 14 + 11 + 8 = 74.
        /// </summary>
        private void SetSeries()
        {
            SeriesCollection = new SeriesCollection
            {
                new StackedColumnSeries
                {
                    Values = new ChartValues<double> { 35, 34, 32, 29, 32, 18, 19, 23, 23, 20 }
                },
                new StackedColumnSeries
                {
                    Values = new ChartValues<double> { 6, 6, 9, 7, 8, 9, 10, 8, 5, 8 }
                },
                new StackedColumnSeries
                {
                    Values = new ChartValues<double> { 14, 14, 19, 18, 25, 30, 29, 27, 26, 22 }
                },
                new StackedColumnSeries
                {
                    Values = new ChartValues<double> { 11, 10, 5, 11, 4, 15, 14, 14, 10, 14 }
                },
                new StackedColumnSeries
                {
                    Values = new ChartValues<double> { 8, 8, 9, 10, 6, 9, 8, 6, 4, 5 }
                }
            };
        }
        /// <summary>
        /// Ten labels, one for each of the ten values per series. The trailing comma adds no
        /// element.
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
        /// One color for each of the five series, in the same order as SeriesCollection.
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
            // Appends " %" to the culture-formatted number, so 74 is shown as "74 %". No scaling
            // is applied, so values are shown as they are.
            YAxisFormatter = val =>
            {
                return val.ToString() + " %";
            };
        }
        #endregion
    }
}
