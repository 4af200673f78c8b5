/*
 * Returns true for any non-null bound value, including UnsetValue, and false for null. ConvertBack
 * is not supported.
 */
using System;
using System.Windows.Data;

namespace DrabeTia.Wpf.Converters
{
    public class NotNullValueConverter : IValueConverter
    {
        public object Convert(object aValue, Type aTargetType, object aParameter, System.Globalization.CultureInfo aCulture)
        {
            return aValue != null;
        }

        public object ConvertBack(object aValue, Type aTargetType, object aParameter, System.Globalization.CultureInfo aCulture)
        {
            throw new NotImplementedException();
        }
    }
}
