/*
 * Maps the compliance index of a mandatory demand to a color in the ShallDemandCompliances
 * palette, the same palette the multi-value demand converter uses when IsMandatory is true.
 */
using DrabeTia.Core.Helpers;
using DrabeTia.Core.Localization;
using DrabeTia.Wpf.Styles;
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace DrabeTia.Wpf.Converters
{
    public class ColorByShallDemandComplianceIndexConverter : IValueConverter
    {
        public object Convert(object aValue, Type aTargetType, object aParameter, CultureInfo aCulture)
        {
            if (aValue == null || aValue == DependencyProperty.UnsetValue)
            {
                return Binding.DoNothing;
            }

            if (aValue is int d3s)
            {
                // In-range indexes read the palette directly, and -1 is the no-score marker that
                // gives NoScore. Any other int throws, as does any non-int value, while null and
                // unset inputs leave the target untouched.
                if (WpfColors.ShallDemandCompliances.IsValidIndex(d3s))
                {
                    return WpfColors.ShallDemandCompliances[d3s];
                }
                else if (d3s == -1)
                {
                    return WpfColors.NoScore;
                }
                else
                {
                    throw AssertHelpers.CreateException<IndexOutOfRangeException>(this, LocStrings.Exception_InvalidArgument);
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
