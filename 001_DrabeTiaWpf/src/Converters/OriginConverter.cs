/*
 * Builds a Point from two bound doubles and scales it with the Multiply helper by a Point given as
 * the converter parameter. Exactly two values are required, otherwise it throws ArgumentException.
 * Unresolved values or a NaN coordinate leave the target unchanged, and ConvertBack is not
 * supported.
 */
using System;
using System.Windows;
using System.Windows.Data;
using DrabeTia.Core.Helpers;

namespace DrabeTia.Wpf.Converters
{
    public class OriginConverter : IMultiValueConverter
    {
        public object Convert(object[] someValues, Type aTargetType, object aParameter, System.Globalization.CultureInfo aCulture)
        {
            if (someValues.IsNullOrEmpty())
            {
                return Binding.DoNothing;
            }
            if (someValues.Length != 2)
            {
                throw AssertHelpers.CreateException<ArgumentException>(this, Core.Localization.LocStrings.Exception_InvalidArgument);
            }
            foreach (var value in someValues)
            {
                if (value == DependencyProperty.UnsetValue)
                {
                    return Binding.DoNothing;
                }
            }
            var dimensionFactor = new Point(0, 0);
            // Without a Point parameter the factor stays (0, 0).
            if (aParameter is Point)
            {
                var dim = (Point)aParameter;
                dimensionFactor = dim;
            }

            // Both values are unboxed directly, so they must be boxed doubles; an int or string
            // binding throws InvalidCastException.
            var position = new Point((double)someValues[0], (double)someValues[1]);
            if (position.ContainsNaN())
            {
                return Binding.DoNothing;
            }

            return position.Multiply(dimensionFactor);
        }

        public object[] ConvertBack(object aValue, Type[] someTargetTypes, object aParameter, System.Globalization.CultureInfo aCulture)
        {
            throw new NotImplementedException();
        }
    }
}
