/*
 * Reads a named public property from the nearest ancestor of a given type, as a multi-binding
 * converter fed with an element, the ancestor type and the property name. Convert checks the
 * inputs, finds the ancestor and then reads the property by reflection; ConvertBack is not
 * supported.
 */
using DrabeTia.Core.Helpers;
using DrabeTia.Core.Localization;
using DrabeTia.Wpf.Helpers;
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace DrabeTia.Wpf.Converters
{
    /// <summary>
    /// Converter to get a property from parent using its type and property name.
    /// </summary>
    public class AncestorPropertyConverter : IMultiValueConverter
    {
        #region IMultiValueConverter

        public object Convert(object[] someValues, Type aTargetType, object aParameter, CultureInfo aCulture)
        {
            if (someValues.IsNullOrEmpty())
            {
                return Binding.DoNothing;
            }

            // Exactly three values are required, in the order element, owner type and property
            // name; the casts below throw if a value has another type.
            if (someValues.Length != 3)
            {
                throw this.CreateException<ArgumentException>(LocStrings.Exception_InvalidArgument);
            }

            foreach (var value in someValues)
            {
                // An unset or null input means the binding is not ready yet, so the target keeps
                // its current value.
                if (value == DependencyProperty.UnsetValue || value == null)
                {
                    return Binding.DoNothing;
                }
            }

            var trigger = (FrameworkElement)someValues[0];
            var ownerType = (Type)someValues[1];
            var propertyName = (string)someValues[2];

            var ancestor = trigger.TryFindParent(ownerType);
            // When Ensure yields false, the converter returns null instead of reading a property.
            if (!this.Ensure<ArgumentException>(ancestor != null, LocStrings.Exception_InvalidArgument))
            {
                return null;
            }

            var property = ancestor.GetType().GetProperty(propertyName);
            if (this.Ensure<ArgumentException>(property != null, LocStrings.Exception_InvalidArgument))
            {
                return property.GetValue(ancestor);
            }

            return null;
        }

        public object[] ConvertBack(object aValue, Type[] someTargetTypes, object aParameter, CultureInfo aCulture)
        {
            throw this.CreateException<NotImplementedException>(LocStrings.Exception_NotImplemented);
        }

        #endregion
    }
}
