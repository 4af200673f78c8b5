/*
 * Converts a UTC timestamp to local time for display; the input can be a DateTime or text that
 * parses as one. Null passes through as null, and unparseable values throw.
 */
using DrabeTia.Core.Helpers;
using DrabeTia.Core.Localization;
using DrabeTia.Core;
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace DrabeTia.Wpf.Converters
{
    public class UtcToLocalDateTimeConverter : IValueConverter
    {
        public object Convert(object? aValue, Type? aTargetType, object aParameter, CultureInfo aCultureInfo)
        {
            if (aValue == null)
                return null;

            // ToLocalTime treats a DateTime of Kind Unspecified as UTC and returns one of Kind
            // Local unchanged. Text without an offset parses as Unspecified, so it is converted as
            // if it were UTC.
            if (aValue is DateTime localDate)
                return localDate.ToLocalTime();

            if (DateTime.TryParse(aValue.ToString(), out localDate))
                return localDate.ToLocalTime();

            throw Root.Instance.ExceptionFactory.CreateException<ArgumentException>(LocStrings.Exception_InvalidArgument);
        }

        public object ConvertBack(object? aValue, Type someTargetTypes, object aParameter, CultureInfo aCulture)
        {
            throw Root.Instance.ExceptionFactory.CreateException<NotImplementedException>(LocStrings.Exception_NotImplemented);
        }
    }
}
