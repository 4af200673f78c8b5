/*
 * Hides an element when its bound value is null or its text form is empty or whitespace, and shows
 * it otherwise.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace DrabeTia.Wpf.Converters
{
    public class StringEmptyToVisibilityConverter : IValueConverter
    {
        #region Interface Implementations

        public object Convert(
            object aValue,
            Type   aTargetType,
            object aParameter,
            CultureInfo aCulture)
        {
            // Hidden keeps the element's layout space, unlike Collapsed. A value that is not a
            // string is judged by its ToString result, so the number 0 gives "0" and stays
            // visible.
            return aValue == null || string.IsNullOrWhiteSpace(aValue.ToString()) ? Visibility.Hidden : Visibility.Visible;
        }


        public object ConvertBack(
            object aValue,
            Type   aTargetType,
            object aParameter,
            CultureInfo aCulture)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
