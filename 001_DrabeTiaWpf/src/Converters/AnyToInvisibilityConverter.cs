using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using DrabeTia.Core.Helpers;

namespace DrabeTia.Wpf.Converters
{
    public class AnyToInvisibilityConverter : IValueConverter
    {
        #region IValueConverter

        /// <summary>
        /// Converts an value to Visibility. If value is false Visible is returned.
        /// </summary>
        /// <param name="aTargetType">Unused</param>
        /// <param name="aParameter"> Target to convert to</param>
        /// <param name="aCulture">Unused</param>
        /// <returns>Visibility</returns>
        public object Convert(object aValue, Type aTargetType, object aParameter, CultureInfo aCulture)
        {
            // Hidden is the default, so a false value still keeps its layout space. Pass
            // Visibility.Collapsed as ConverterParameter to remove it. A parameter that is not a
            // Visibility is ignored.
            var result = Visibility.Hidden;
            if(aParameter is Visibility visValue)
            {
                result = visValue;
            }
            // Inverted: a true value gives the hidden state and a false value gives Visible.
            return aValue.ConvertToBool() ? result : Visibility.Visible;
        }

        public object ConvertBack(object aValue, Type aTargetType, object aParameter, CultureInfo aCulture)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
