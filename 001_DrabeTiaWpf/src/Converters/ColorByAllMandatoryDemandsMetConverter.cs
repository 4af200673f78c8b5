/*
 * Maps a nullable bool to a status color from WpfColors: null gives NoScore, true gives DarkGreen
 * and false gives Red.
 */
using DrabeTia.Core.Helpers;
using DrabeTia.Wpf.Styles;
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace DrabeTia.Wpf.Converters
{
    public class ColorByAllMandatoryDemandsMetConverter : IValueConverter
    {
        #region IValueConverter

        /// <summary>
        /// Converts an boolean value to specific color. 
        /// </summary>
        /// <param name="aTargetType">Unused</param>
        /// <param name="aParameter"> Target to convert to</param>
        /// <param name="aCulture">Unused</param>
        public object Convert(object aValue, Type aTargetType, object aParameter, CultureInfo aCulture)
        {
            // An unset value means the binding has no value yet, so the target keeps its current
            // color.
            if(aValue == DependencyProperty.UnsetValue)
            {
                return Binding.DoNothing;
            }

            // Null is tested before the type test because a null value never matches the bool
            // pattern.
            if (aValue == null)
                return WpfColors.NoScore;

            if (aValue is bool boolValue)
             {
                if (boolValue)
                    return WpfColors.DarkGreen;
                else
                   return WpfColors.Red;
             }

            // Any non-null value that is not a bool, such as the string "true", is rejected with
            // an ArgumentException rather than parsed.
            throw this.CreateException<ArgumentException>(Core.Localization.LocStrings.Exception_InvalidArgument);
        }

        public object ConvertBack(object aValue, Type aTargetType, object aParameter, CultureInfo aCulture)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
