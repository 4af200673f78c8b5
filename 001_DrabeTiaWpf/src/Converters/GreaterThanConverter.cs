/*
 * Returns whether the bound value is strictly greater than the converter parameter, both read as
 * doubles through ConverterHelpers.CanConvertToDouble.
 */
using DrabeTia.Wpf.Helpers;
using System;
using System.Globalization;
using System.Windows.Data;

namespace DrabeTia.Wpf.Converters
{
    public class GreaterThanConverter : IValueConverter
    {
        #region IValueConverter

        public object Convert(object aValue, Type aTargetType, object aParameter, CultureInfo aCulture)
        {
            if (ConverterHelpers.CanConvertToDouble(aValue, out double convertedValue1) 
                && ConverterHelpers.CanConvertToDouble(aParameter, out double convertedValue2))
            {
                // The comparison is strict, so 3 against 3 gives false.
                return convertedValue1 > convertedValue2;
            }
            // If either side fails to convert, the result is false rather than Binding.DoNothing,
            // so the target still receives a value.
            return false;
        }

        public object ConvertBack(object aValue, Type aTargetType, object aParameter, CultureInfo aCulture)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
