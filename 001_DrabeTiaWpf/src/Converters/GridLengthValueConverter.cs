/*
 * Converts source values to GridLength through one shared GridLengthConverter, so strings such as
 * "Auto", "2*" or "100" become grid sizes. ConvertBack turns a GridLength into the requested
 * target type.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace DrabeTia.Wpf.Converters;

class GridLengthValueConverter : IValueConverter
{
    #region Private Fields
    private static readonly GridLengthConverter _converter = new();
    #endregion // Private Fields

    public object Convert(object aValue, Type aTargetType, object aParameter, CultureInfo aCulture)
    {
        return _converter.ConvertFrom(aValue);
    }

    public object ConvertBack(object aValue, Type aTargetType, object aParameter, CultureInfo aCulture)
    {
        return _converter.ConvertTo(aValue, aTargetType);
    }
}
