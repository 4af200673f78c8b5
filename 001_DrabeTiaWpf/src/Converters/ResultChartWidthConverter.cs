/*
 * Computes a chart width for a multi-binding. It starts from the minimum staple width and
 * multiplies it by the item count of each collection among the bound values. Values that are not
 * collections are ignored. The binding is left unchanged while any value is still unset.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using DrabeTia.Core.Helpers;
using DrabeTia.Wpf.Styles;

namespace DrabeTia.Wpf.Converters
{
    public class ResultChartWidthConverter : IMultiValueConverter
    {
        #region Interface Implementations

        public object Convert(
            object[] someValues,
            Type    aTargetType,
            object  aParameter,
            CultureInfo aCulture)
        {
            if (IEnumerableExtensions.IsNullOrEmpty(someValues))
            {
                return Binding.DoNothing;
            }

            // A single unset source means no width is pushed at all, so a partly resolved binding
            // never yields a misleading size.
            foreach (object value in someValues)
            {
                if (value == DependencyProperty.UnsetValue)
                {
                    return Binding.DoNothing;
                }
            }

            double result = WpfChartConstants.MinStapleWidth;

            foreach (object someValue in someValues)
            {
                if (someValue is IEnumerable enumerable)
                {
                    int count = enumerable.Count();

                    // Empty collections are skipped so the width never collapses to zero. For
                    // example, counts of 3 and 0 with minimum width W give 3W, and counts of 2 and
                    // 4 give 8W.
                    if (count > 0)
                    {
                        result *= count;
                    }
                }
            }

            return result;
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
    }
}
