/*
 * Turns a bool into localized Yes or No text, with the mapping passed as a
 * BoolToStringConverterTypes converter parameter. Any other combination of input raises an
 * ArgumentException built by CreateException.
 */
using DrabeTia.Core;
using DrabeTia.Core.Helpers;
using DrabeTia.Core.Localization;
using DrabeTia.Core.Types;
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace DrabeTia.Wpf.Converters
{
    public class BoolToStringConverter : IValueConverter
    {
        #region IValueConverter

        public object Convert(object aValue, Type aTargetType, object aParameter, CultureInfo aCulture)
        {
            // The parameter is checked first, so a missing parameter throws even while the bound
            // value is still unset or null.
            if(aParameter == null)
            {
                throw this.CreateException<ArgumentException>(LocStrings.Exception_InvalidArgument);
            }

            // Null and unset values leave the target unchanged rather than failing.
            if (aValue == null || aValue == DependencyProperty.UnsetValue)
            {
                return Binding.DoNothing;
            }

            // bool value is provided
            if(aValue is bool data)
            {
                // data target type is provided
                if(aParameter is BoolToStringConverterTypes types)
                {
                    // TrueFalseToYesNo is the only supported type. Yes/No are resolved on every conversion,
                    // so they follow the current language.
                    if(types == BoolToStringConverterTypes.TrueFalseToYesNo)
                    {
                        return data ? Root.Instance.LanguageManager.Resolve(LocStrings.CommonLabel_Yes) : Root.Instance.LanguageManager.Resolve(LocStrings.CommonLabel_No);
                    }
                    else
                    {
                        throw this.CreateException<ArgumentException>(LocStrings.Exception_InvalidArgument);
                    }
                }
            }
            // Reached when the value is not a bool or the parameter is not a
            // BoolToStringConverterTypes. An example is a plain string parameter
            // "TrueFalseToYesNo" written in XAML without a typed value.
            throw this.CreateException<ArgumentException>(LocStrings.Exception_InvalidArgument);
        }

        public object ConvertBack(object aValue, Type aTargetType, object aParameter, CultureInfo aCulture)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
