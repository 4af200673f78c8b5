using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using DrabeTia.Core.Helpers;

namespace DrabeTia.Wpf.Converters
{
    public class AnyToVisibilityConverter : IValueConverter
    {
        #region IValueConverter

        /// <summary>
        /// Converts an value to Visibility. If value is true Visible is returned.
        /// </summary>
        /// <param name="aTargetType">Unused</param>
        /// <param name="aParameter"> Target to convert to</param>
        /// <param name="aCulture">Unused</param>
        /// <returns>Visibility</returns>
        public object Convert(object aValue, Type aTargetType, object aParameter, CultureInfo aCulture)
        {
            // Hidden is the default, so a false value keeps its layout space. Passing
            // Visibility.Collapsed as ConverterParameter removes it. Any other parameter type is
            // ignored.
            var result = Visibility.Hidden;
            if(aParameter is Visibility visValue)
            {
                result = visValue;
            }
            // A true value gives Visible; a false one gives the chosen hidden state.
            return aValue.ConvertToBool() ? Visibility.Visible : result;
        }

        public object ConvertBack(object aValue, Type aTargetType, object aParameter, CultureInfo aCulture)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
