/*
 * Picks the fill color for a demand's compliance score from a multi-binding that supplies an int
 * score and a PTDemandViewModel in any order. Both are found by type, so extra or reordered
 * binding values are tolerated and the last value of each type wins. Mandatory demands index the
 * ShallDemandCompliances palette and all others index the ShouldDemandCompliances palette. A
 * missing score or demand yields NoScore, and a score outside the chosen palette throws.
 */
using System;
using System.Windows;
using System.Windows.Data;
using System.Globalization;
using DrabeTia.Core.Helpers;
using DrabeTia.Core.Localization;
using DrabeTia.Wpf.Styles;
using DrabeTia.Core.ViewModels.PTViewModels;

namespace DrabeTia.Wpf.Converters
{
    public class ColorByDemandComplianceIndexConverter : IMultiValueConverter
    {
        public object Convert(object[] someValues, Type aTargetType, object aParameter, CultureInfo aCulture)
        {
            if (someValues.IsNullOrEmpty())
            {
                return Binding.DoNothing;
            }

            // Filter out instances of DependencyProperty.UnsetValue, usually happens while init
            int unsetValues = 0;
            foreach (var value in someValues)
            {
                if (value == DependencyProperty.UnsetValue)
                {
                    unsetValues++;
                }
            }
            // The update is skipped only when every value is unset; a partly set array continues
            // and falls back to NoScore below.
            if (unsetValues == someValues.Length)
            {
                return Binding.DoNothing;
            }

            // Parse data
            int complianceScore = -1;
            PTDemandViewModel? engineeringDemand = null;
            foreach (var val in someValues)
            {
                if (val is int cs)
                {
                    complianceScore = cs;
                    continue;
                }

                if (val is PTDemandViewModel ed)
                {
                    engineeringDemand = ed;
                    continue;
                }
            }
            // -1 is the marker left when no int arrived, so a bound score of -1 also ends here as
            // NoScore.
            if (complianceScore == -1 ||
                engineeringDemand == null)
            {
                return WpfColors.NoScore;
            }

            // Return appropriate color
            if (engineeringDemand.IsMandatory)
            {
                // A mandatory demand never falls back to the Should palette: score 2 returns
                // ShallDemandCompliances[2], and an index past that palette goes straight to the
                // throw.
                if (WpfColors.ShallDemandCompliances.IsValidIndex(complianceScore))
                {
                    return WpfColors.ShallDemandCompliances[complianceScore];
                }
            }
            else if (WpfColors.ShouldDemandCompliances.IsValidIndex(complianceScore))
            {
                return WpfColors.ShouldDemandCompliances[complianceScore];
            }
            throw AssertHelpers.CreateException<IndexOutOfRangeException>(this, LocStrings.Exception_InvalidArgument);
        }

        public object[] ConvertBack(object aValue, Type[] someTargetTypes, object aParameter, System.Globalization.CultureInfo aCulture)
        {
            throw new NotImplementedException();
        }
    }//Cls
}//Ns
