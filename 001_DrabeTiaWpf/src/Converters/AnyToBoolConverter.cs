using DrabeTia.Core.Helpers;
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace DrabeTia.Wpf.Converters
{
    public class AnyToBoolConverter : IValueConverter
    {
        #region IValueConverter

        /// <summary>
        /// Converts an objecto to a bool value.
        /// </summary>
        /// <param name="aValue">Value to be converted</param>
        /// <param name="aTargetType">Unused</param>
        /// <param name="aParameter">Unused</param>
        /// <param name="aCulture">Unused</param>
        /// <returns>true, if object is valid, otherwise false</returns>
        public object Convert(object aValue, Type aTargetType, object aParameter, CultureInfo aCulture)
        {
            // Only UnsetValue is skipped. Null and every other value go through ConvertToBool, and
            // the result is returned boxed.
            if (aValue != DependencyProperty.UnsetValue)
            {
                return aValue.ConvertToBool() ? true : false;
            }
            return Binding.DoNothing;
        }

        public object ConvertBack(object aValue, Type aTargetType, object aParameter, CultureInfo aCulture)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
