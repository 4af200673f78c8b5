/*
 * Builds a Thickness from one to four bound numbers, each scaled by an optional multiplier taken
 * from the converter parameter. The number of values picks the layout: one value sets every side,
 * two set horizontal then vertical, three set left, vertical and right, and four set left, top,
 * right and bottom. AsDouble turns each bound value into a number before scaling.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using DrabeTia.Wpf.Helpers;

namespace DrabeTia.Wpf.Converters
{
    public class ThicknessConverter : IMultiValueConverter
    {
        #region Interface Implementations

        public object Convert(
            object[] someValues,
            Type     aTargetType,
            object   aParameter,
            CultureInfo aCulture)
        {
            // Only a Thickness target is served; any other target type gets null before the values
            // are even checked.
            if (aTargetType != typeof(Thickness))
            {
                return null;
            }

            foreach (object value in someValues)
            {
                if (value == DependencyProperty.UnsetValue)
                {
                    return Binding.DoNothing;
                }
            }

            // Without a parameter the values are used unscaled. For example, parameter 2 with
            // values 4 and 8 gives left and right 8 and top and bottom 16.
            double multiplier = aParameter != null ? ConverterHelpers.ConvertToDouble(aParameter) : 1;

            switch (someValues.Length)
            {
                case 1:
                    return new Thickness(AsDouble(someValues[0]) * multiplier);

                case 2:
                {
                    double value1 = AsDouble(someValues[0]) * multiplier;
                    double value2 = AsDouble(someValues[1]) * multiplier;
                    return new Thickness
                           {
                               Right  = value1,
                               Left   = value1,
                               Bottom = value2,
                               Top    = value2
                           };
                }

                // The middle value is shared by top and bottom. For example, 1, 2, 3 gives left 1,
                // top 2, right 3, bottom 2.
                case 3:
                {
                    double value1 = AsDouble(someValues[1]) * multiplier;
                    return new Thickness
                           {
                               Left   = AsDouble(someValues[0]) * multiplier,
                               Bottom = value1,
                               Top    = value1,
                               Right  = AsDouble(someValues[2]) * multiplier
                           };
                }

                case 4:
                    // The four-argument Thickness constructor takes left, top, right and bottom in
                    // that order.
                    return new Thickness(
                        AsDouble(someValues[0]) * multiplier,
                        AsDouble(someValues[1]) * multiplier,
                        AsDouble(someValues[2]) * multiplier,
                        AsDouble(someValues[3]) * multiplier
                        );

                // Zero values or more than four give null.
                default:
                    return null;
            }
        }


        public object[] ConvertBack(
            object    aValue,
            Type[] someTargetTypes,
            object      aParameter,
            CultureInfo aCulture)
        {
            throw new NotImplementedException();
        }

        #endregion

        #region Private

        /// <summary>
        /// Doubles, ints and floats are read directly, and any other type goes through its string
        /// form.
        /// </summary>
        private double AsDouble(object aValue)
        {
            if (aValue is double value)
            {
                return value;
            }

            if (aValue is int i)
            {
                return System.Convert.ToDouble(i);
            }

            if (aValue is float f)
            {
                return System.Convert.ToDouble(f);
            }

            return System.Convert.ToDouble(aValue.ToString());
        }

        #endregion
    }
}
