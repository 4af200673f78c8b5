/*
 * Single-value counterpart for non-mandatory demands: turns a compliance index into a
 * ShouldDemandCompliances color, the palette the multi-value demand converter picks when
 * IsMandatory is false.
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
    public class ColorByShouldDemandComplianceIndexConverter : IValueConverter
    {
        public object Convert(object aValue, Type aTargetType, object aParameter, CultureInfo aCulture)
        {
            if (aValue == null || aValue == DependencyProperty.UnsetValue)
            {
                return Binding.DoNothing;
            }

            if (aValue is int d3s)
            {
                // The palette index is checked first and the -1 marker for NoScore second. For
                // example, an index equal to the palette length throws IndexOutOfRangeException,
                // and a boxed string throws ArgumentException.
                if (WpfColors.ShouldDemandCompliances.IsValidIndex(d3s))
                {
                    return WpfColors.ShouldDemandCompliances[d3s];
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
