/*
 * Reduces a LiveCharts tooltip to the single hovered point that belongs to the x position of the
 * sender series. That position is given by the label of the series' first value. Null or unset
 * input gives Binding.DoNothing. Any other input type, or a tooltip with no point carrying that
 * label, throws ArgumentException.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using LiveCharts.Wpf;
using DrabeTia.Core.Helpers;
using DrabeTia.Core.Localization;
using DrabeTia.Core.ViewModels.PTViewModels.Charts;

namespace DrabeTia.Wpf.Converters;

/// <summary>
///     Converts from TooltipData to a list of DataPointViewModels representing points that
///     are being currently hovered.
/// </summary>
public class DividedSummaryPerSupplierTooltipItemsSourceConverter: IValueConverter
{
    public object Convert(object? aValue, Type aTargetType, object aParameter, CultureInfo aCulture)
    {
        if (aValue is null || aValue == DependencyProperty.UnsetValue)
        {
            return Binding.DoNothing;
        }

        if (aValue is TooltipData tooltipData)
        {
            var dataPointViewModels = new List<DataPointViewModel>();

            // Series values must be ChartDataViewModel, or the cast throws InvalidCastException.
            string xPointLabel = ((ChartDataViewModel)((IList)tooltipData.SenderSeries.ActualValues)[0]).Label;

            foreach (DataPointViewModel viewModel in tooltipData.Points)
            {
                if (((ChartDataViewModel)viewModel.ChartPoint.Instance).Label == xPointLabel)
                {
                    dataPointViewModels.Add(viewModel);
                    // Returns right after the first match, so the list always holds exactly one
                    // point.
                    return dataPointViewModels;
                }
            }
        }

        throw AssertHelpers.CreateException<ArgumentException>(this, LocStrings.Exception_InvalidArgument);
    }

    public object ConvertBack(object aValue, Type aTargetType, object aParameter, CultureInfo aCulture)
    {
        throw new NotImplementedException();
    }
}
