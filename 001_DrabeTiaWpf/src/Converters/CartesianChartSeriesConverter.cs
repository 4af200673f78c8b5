/*
 * Builds a LiveCharts SeriesCollection from a list of chart series view models, for binding to a
 * cartesian chart. Each view model becomes a column or stacked column series sharing one mapper,
 * colored from its RGB code when it has one. Single-column series also add a placeholder point to
 * one trailing column series.
 */
using LiveCharts;
using LiveCharts.Wpf;
using DrabeTia.Core.Helpers;
using DrabeTia.Core.Localization;
using DrabeTia.Core.ViewModels.PTViewModels.Charts;
using DrabeTia.Wpf.Helpers;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;

namespace DrabeTia.Wpf.Converters
{
    public class CartesianChartSeriesConverter : IValueConverter
    {
        public object Convert(object aValue, Type aTargetType, object aParameter, CultureInfo aCulture)
        {
            if (aValue == null || aValue == DependencyProperty.UnsetValue)
            {
                return Binding.DoNothing;
            }

            // Only a List<ChartSeriesViewModel> is accepted; any other type, including other
            // collection types of the same items, falls through to the ArgumentException.
            if (aValue is List<ChartSeriesViewModel> sourceData)
            {
                // One mapper for the whole collection plots each point with Index on the X axis
                // and Value on the Y axis.
                var mapper = LiveCharts.Configurations.Mappers.Xy<ChartDataViewModel>()
                    .X(data => data.Index)
                    .Y(data => data.Value);
                var seriesCollection = new SeriesCollection(mapper);
                var singleColumnValues = new ChartValues<ChartDataViewModel>();
                foreach (var series in sourceData)
                {
                    ChartValues<ChartDataViewModel> values = new ChartValues<ChartDataViewModel>(series.Values);
                    LiveCharts.Wpf.Series seriesData = null;
                    if (series.SeriesType == Core.Types.ChartSeriesType.Column)
                    {
                        seriesData = new ColumnSeries
                        {
                            Values = values
                        };
                    }
                    else if (series.SeriesType == Core.Types.ChartSeriesType.SingleColumn)
                    {
                        // all single column charts must have same number of columns - will be added after foreach
                        seriesData = new ColumnSeries
                        {
                            Values = values
                        };

                        // Each SingleColumn series adds one unlabeled zero point here, so three
                        // such series give the trailing series three zero points.
                        singleColumnValues.Add(new ChartDataViewModel { Label = string.Empty, Value = 0});
                    }
                    else if (series.SeriesType == Core.Types.ChartSeriesType.StackedColumn)
                    {
                        seriesData = new StackedColumnSeries
                        {
                            Values = values
                        };
                    }

                    // A series type that matches none of the branches leaves seriesData null, and
                    // that series is skipped.
                    if (seriesData != null)
                    {
                        // A color code of 0 is treated as unset and the series keeps LiveCharts'
                        // default fill and stroke. Otherwise fill and stroke share one brush.
                        if(series.ColorCode != 0)
                        {
                            SolidColorBrush color = WpfColorHelpers.CreateSolidColorBrush(series.ColorCode);
                            seriesData.Fill = color;
                            seriesData.Stroke = color;
                        }
                        seriesCollection.Add(seriesData);
                    }
                }
                if(singleColumnValues.Count > 0)
                {
                    // add single column value
                    seriesCollection.Add(new ColumnSeries {  Values = singleColumnValues });
                }

                return seriesCollection;
            }
            throw this.CreateException<ArgumentException>(LocStrings.Exception_InvalidArgument);
        }
        public object ConvertBack(object aValue, Type aTargetType, object aParameter, CultureInfo aCulture)
        {
            throw new NotImplementedException();
        }
    }
}
