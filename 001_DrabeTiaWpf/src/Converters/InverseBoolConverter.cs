using System;
using System.Windows;
using System.Windows.Data;
using DrabeTia.Core.Helpers;
using DrabeTia.Core.Localization;

namespace DrabeTia.Wpf.Converters
{
    /// <summary>
    /// IValueConverter for inverting boolean values.
    /// It will throw an ArgumentException if data is not valid.
    /// </summary>
    public class InverseBoolConverter : IValueConverter
    {
        /// <summary>
        /// Converts a boolean value into its inverted counterpart.
        /// </summary>
        /// <param name="aValue">The value to convert</param>
        /// <param name="aTargetType">Must be bool or bool?</param>
        /// <param name="aParameter">N/A</param>
        /// <param name="aCulture">N/A</param>
        /// <returns>Inverted boolean value</returns>
        public object Convert(object aValue, Type aTargetType, object aParameter, System.Globalization.CultureInfo aCulture)
        {
            // An unresolved binding source arrives as UnsetValue; the target keeps its current
            // value instead of the converter throwing.
            if(aValue == DependencyProperty.UnsetValue)
            {
                return Binding.DoNothing;
            }
            // Only a boxed bool is inverted; a null bool? value is not a bool, so it falls through
            // to the exception below.
            if(aValue is bool)
            {
                bool value = (bool)aValue;
                return !value;
            }

            throw AssertHelpers.CreateException<ArgumentException>(this, LocStrings.Exception_InvalidArgument);
        }

        /// <summary>
        /// Not implemented
        /// </summary>
        /// <exception cref="NotImplementedException"></exception>
        public object ConvertBack(object aValue, Type aTargetType, object aParameter, System.Globalization.CultureInfo aCulture)
        {
            throw new NotImplementedException();
        }
    }
}
