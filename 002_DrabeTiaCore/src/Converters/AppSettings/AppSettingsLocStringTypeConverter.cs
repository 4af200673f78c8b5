/*
 * Lets settings code that goes through TypeDescriptor turn a plain string into a LocString and
 * back. Only string is handled in each direction; every other type is passed to the TypeConverter
 * base.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using DrabeTia.Core.Models;

namespace DrabeTia.Core.Converters.AppSettings
{
    public class AppSettingsLocStringTypeConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext aContext, Type aSourceType)
        {
            return aSourceType == typeof(string) || base.CanConvertFrom(aContext, aSourceType);
        }
        public override bool CanConvertTo(ITypeDescriptorContext aContext, Type aDestinationType)
        {
            return aDestinationType == typeof(string) || base.CanConvertTo(aContext, aDestinationType);
        }

        public override object ConvertTo(ITypeDescriptorContext aContext, CultureInfo aCulture, object aValue, Type aDestinationType)
        {
            if (aDestinationType == typeof(string))
            {
                // Only the BaseString is emitted, so LocString's other members are dropped.
                // Converting that text back through ConvertFrom builds a fresh LocString from it.
                if (aValue is LocString locString) { return locString.BaseString; }
            }

            return base.ConvertTo(aContext, aCulture, aValue, aDestinationType);
        }
        public override object ConvertFrom(ITypeDescriptorContext aContext, CultureInfo aCulture, object aValue)
        {
            // Any string, even an empty one, becomes a LocString. A null or non-string value goes
            // to the base, which throws NotSupportedException.
            if (aValue is string str) { return new LocString(str); }

            return base.ConvertFrom(aContext, aCulture, aValue);
        }
    }
}
