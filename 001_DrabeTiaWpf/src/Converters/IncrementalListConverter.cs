/*
 * Turns two bound ints, start and end, into an array of every integer from start to end inclusive.
 * It counts down when start is greater than end. A value count other than two throws, and a
 * non-int in either slot gives Binding.DoNothing. ConvertBack always throws.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using DrabeTia.Core;
using DrabeTia.Core.Localization;

namespace DrabeTia.Wpf.Converters;

public class IncrementalListConverter : IMultiValueConverter
{
    public object Convert(object[] someValues, Type aTargetType, object aParameter, CultureInfo aCulture)
    {
        if (someValues.Length != 2)
        {
            throw IRoot.GetRoot(this).ExceptionFactory.CreateException<ArgumentException>(LocStrings.Exception_InvalidArgument);
        }

        int start;
        int end;

        object valueToBeProcessed = someValues[0];
        if (valueToBeProcessed is int intValue)
        {
            start = intValue;
        }
        else
        {
            return Binding.DoNothing;
        }

        valueToBeProcessed = someValues[1];
        if (valueToBeProcessed is int intValue2)
        {
            end = intValue2;
        }
        else
        {
            return Binding.DoNothing;
        }

        // The array size covers both ends. For example, start 3 and end 1 give 3 slots filled as
        // [3, 2, 1], and equal values give a single element.
        var retVal = new int[Math.Abs(end - start) + 1];
        int j = 0;

        if (start <= end)
        {
            while (start <= end)
            {
                retVal[j] = start;
                j++;
                start += 1;
            }
        }
        else
        {
            while (start >= end)
            {
                retVal[j] = start;
                j++;
                start -= 1;
            }
        }

        return retVal;
    }

    public object[] ConvertBack(object aValue, Type[] someTargetTypes, object aParameter, CultureInfo aCulture)
    {
        throw new NotImplementedException();
    }
}
