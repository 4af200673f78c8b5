/*
 * Presents a bound sequence of objects in reverse order and leaves the target untouched while the
 * source is unset.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using DrabeTia.Core.Helpers;
using DrabeTia.Core.Localization;

namespace DrabeTia.Wpf.Converters
{
    public class ReverseCollectionConverter : IValueConverter
    {
        public object Convert(
            object   aValue,
            Type     aTargetType,
            object   aParameter,
            CultureInfo aCulture)
        {
            if (aValue == DependencyProperty.UnsetValue)
            {
                return Binding.DoNothing;
            }

            // Through covariance this matches a sequence of any reference type, such as a list of
            // strings. A sequence of value types, such as ints, does not match, and neither does
            // null; both fall through to the exception.
            if (aValue is IEnumerable<object> enumerable)
            {
                // Enumerable.Reverse is deferred, so the source is read when the target enumerates
                // the result, not here.
                return enumerable.Reverse();
            }

            throw AssertHelpers.CreateException<ArgumentException>(this, LocStrings.Exception_InvalidArgument);
        }


        public object ConvertBack(
            object   aValue,
            Type     aTargetType,
            object   aParameter,
            CultureInfo aCulture)
        {
            throw new NotImplementedException();
        }
    }
}
