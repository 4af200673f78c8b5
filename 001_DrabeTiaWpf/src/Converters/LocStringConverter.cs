/*
 * Resolves a bound LocString to display text through the language manager on Root.Instance. Null,
 * or a value of any other type, yields null, and ConvertBack is not supported.
 */
using System;
using System.Windows.Data;
using DrabeTia.Core.Models;
using DrabeTia.Core;

namespace DrabeTia.Wpf.Converters
{
    public class LocStringConverter : IValueConverter
    {
        public object Convert(object aValue, Type aTargetType, object aParameter, System.Globalization.CultureInfo aCulture)
        {
            if(aValue == null)
            {
                return null;
            }

            var locString = aValue as LocString;
            if(locString != null)
            {
                // The text reflects the language manager's state at the binding's last update.
                return Root.Instance.LanguageManager.Resolve(locString);
            }

            return null;
        }

        public object ConvertBack(object aValue, Type aTargetTypes, object aParameter, System.Globalization.CultureInfo aCulture)
        {
            throw new NotImplementedException();
        }
    }
}
