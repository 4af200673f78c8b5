/*
 * Packs the first two bound values into a Tuple<object, object> so one binding can pass both as a
 * single object. Extra values are ignored, fewer than two throw, and ConvertBack always throws.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace DrabeTia.Wpf.Converters;

public class DemandListingDemandConverter: IMultiValueConverter
{
    public object Convert(object[] someValues, Type aTargetType, object aParameter, CultureInfo aCulture)
    {
        return Tuple.Create<object, object>(someValues[0], someValues[1]);
    }
    
    public object[] ConvertBack(object value, Type[] aTargetType, object aParameter, CultureInfo aCulture)
    {
        throw new NotImplementedException();
    }
}
