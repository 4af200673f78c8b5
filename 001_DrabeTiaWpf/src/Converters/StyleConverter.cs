/*
 * Looks up a Style resource for a multi-binding whose first value is the element to search from
 * and whose second value is the resource key.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace DrabeTia.Wpf.Converters
{
    public class StyleConverter : IMultiValueConverter
    {
        #region Interface Implementations

        public object Convert(
            object[] someValues,
            Type        aTargetType,
            object      aParameter,
            CultureInfo aCulture)
        {
            // Indexes 0 and 1 are read directly, so a null array or one with fewer than two values
            // throws. Values of the wrong type give null.
            if (!(someValues[0] is FrameworkElement frameworkElement) ||
                !(someValues[1] is string resourceKey))
            {
                return null;
            }

            // TryFindResource returns null for a missing key. The cast throws if the key names a
            // resource that is not a Style.
            return (Style)frameworkElement.TryFindResource(resourceKey);
        }


        public object[] ConvertBack(
            object      aValue,
            Type[]    someTargetTypes,
            object      aParameter,
            CultureInfo aCulture)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
