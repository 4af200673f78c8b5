/*
 * Maps a functional demand's compliance index to a color from the FunctionalDemandCompliances
 * palette for a single-value binding.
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
    public class ColorByFunctionalDemandComplianceIndexConverter : IValueConverter
    {
        public object Convert(object aValue, Type aTargetType, object aParameter, CultureInfo aCulture)
        {
            if (aValue == null || aValue == DependencyProperty.UnsetValue)
            {
                return Binding.DoNothing;
            }

            if (aValue is int d2s)
            {
                // Valid indexes are looked up first. After that, -1 maps to NoScore, any other
                // out-of-palette int throws IndexOutOfRangeException, and a non-int value throws
                // ArgumentException. Null and unset inputs return Binding.DoNothing, so the target
                // keeps its current value.
                if (WpfColors.FunctionalDemandCompliances.IsValidIndex(d2s))
                {
                    return WpfColors.FunctionalDemandCompliances[d2s];
                }
                else if (d2s == -1)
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
