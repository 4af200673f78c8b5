#nullable enable
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using DrabeTia.Wpf.Helpers;

namespace DrabeTia.Wpf.Converters;

public class SectionWidthConverter : IMultiValueConverter
{
    /// <summary>
    /// Computes the width left for sections. It takes the larger of the total and preferred widths
    /// and subtracts one border thickness per section. The section count is the smaller of values 1
    /// and 2, truncated to int. Five values are expected in fixed order.
    /// </summary>
    public object Convert(object[] someValues, Type aTargetType, object aParameter, CultureInfo aCultureInfo)
    {
        double totalWidth = ConverterHelpers.ConvertToDouble(someValues[0]);
        int numSections = (int)Math.Min(
            ConverterHelpers.ConvertToDouble(someValues[1]),
            ConverterHelpers.ConvertToDouble(someValues[2]));
        double preferredWidth = ConverterHelpers.ConvertToDouble(someValues[3]);
        double borderThickness = ConverterHelpers.ConvertToDouble(someValues[4]);

        // Example: total 300, preferred 400, counts 5 and 3, border 2 gives 400 − 3 × 2 = 394.
        double actualWidth = Math.Max(totalWidth, preferredWidth) - numSections * borderThickness;

        // Returns a GridLength when the target asks for one, and otherwise a plain double.
        if (aTargetType == typeof(GridLength))
        {
            return new GridLength(actualWidth);
        }

        return actualWidth;
    }

    public object?[]? ConvertBack(object aValue, Type?[]? someTargetTypes, object? aParameter, CultureInfo? aCulture)
    {
        throw new NotSupportedException();
    }
}
