/*
 * Colors a price list item by its double score: two special values get fixed brushes, and every
 * other score is resolved through a color map.
 */
using DrabeTia.Core.Helpers;
using DrabeTia.Core.Localization;
using DrabeTia.Wpf.Styles;
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;

namespace DrabeTia.Wpf.Converters
{
    public class ColorByPriceListItemScoreConverter : IValueConverter
    {
        public object Convert(object aValue, Type aTargetType, object aParameter, CultureInfo aCulture)
        {
            if (aValue == null || aValue == DependencyProperty.UnsetValue)
            {
                return Binding.DoNothing;
            }

            // Only doubles are accepted; an int or string score throws ArgumentException below.
            if (aValue is double p1s)
            {
                if (p1s == -1)
                {
                    return WpfColors.PriceInvalid;
                }
                else if (Object.Equals(p1s, Double.NaN))
                {
                    return WpfColors.PriceNone;
                }
                else
                {
                    return CollectionHelpers.GetRampValue<double, Brush>(in p1s, in WpfColors.PriceListItemScoreColorMap);
                }
            }
            throw AssertHelpers.CreateException<ArgumentException>(this, LocStrings.Exception_InvalidArgument);
        }//Cvt

        public object ConvertBack(object aValue, Type aTargetType, object aParameter, CultureInfo aCulture)
        {
            throw new NotImplementedException();
        }
    }//Cls
}//Ns
