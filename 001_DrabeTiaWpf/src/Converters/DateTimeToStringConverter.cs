/*
 * Formats a date for display with the standard short date pattern "d", unless a format string is
 * passed as the converter parameter.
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
    public class DateTimeToStringConverter : IValueConverter
    {
        public object Convert(object? aValue, Type? aTargetType, object aParameter, CultureInfo aCultureInfo)
        {
            // Default pattern
            string pattern = "d";

            // If parameter is passed in, override the default value.
            string? paramString = aParameter as string;
            if (paramString != null)
            {
                pattern = paramString;
            }

            // A null value yields null instead of throwing, so an empty date binding shows
            // nothing.
            if (aValue == null)
                return null;

            if (aValue is DateTime date)
                return date.ToString(pattern);

            // Other values are parsed from their ToString text. Both parsing and formatting use
            // the current culture, not the binding's culture argument, and unparseable text throws
            // ArgumentException.
            if (DateTime.TryParse(aValue.ToString(), out date))
                return date.ToString(pattern);

            throw Root.Instance.ExceptionFactory.CreateException<ArgumentException>(LocStrings.Exception_InvalidArgument);
        }

        public object ConvertBack(object? aValue, Type? someTargetTypes, object aParameter, CultureInfo aCulture)
        {
            throw new NotImplementedException();
        }
    }
}
