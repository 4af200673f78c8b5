/*
 * Turns a bound functional-demand view model and a compliance index, given in either order, into
 * the evaluation points that PTFunctionalDemandHelper gives for that index. Null input, any unset
 * value, or a missing index or view model yields Binding.DoNothing. A value count other than two
 * throws ArgumentOutOfRangeException. ConvertBack always throws.
 */
#nullable enable
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using DrabeTia.Core.Helpers;
using DrabeTia.Core.Localization;
using DrabeTia.Core.ViewModels.PTViewModels;

namespace DrabeTia.Wpf.Converters;
public class FunctionalDemandEvalPointsConverter : IMultiValueConverter
{
    /// <summary>
    ///     Converts viewModel and compliance index to evaluation points.
    /// </summary>
    public object? Convert(object[] someValues, Type aTargetType, object aParameter, CultureInfo aCulture)
    {
        if (someValues is null)
        {
            return Binding.DoNothing;
        }

        if (someValues.Length != 2)
        {
            throw AssertHelpers.CreateException<ArgumentOutOfRangeException>(this, LocStrings.Exception_InvalidArgument);
        }

        // If at least one passed argument isn't ready, return DoNothing.
        foreach (object requestedValue in someValues)
        {
            if (requestedValue == DependencyProperty.UnsetValue)
            {
                return Binding.DoNothing;
            }
        }

        int complianceIndex = -1;
        PTFunctionalDemandViewModel? viewModel = null;

        // If binding was set correctly, find the compliance index and viewModel.
        foreach (object requestedValue in someValues)
        {
            // If both values are ints, the later one becomes the index and the view model stays
            // null.
            if (requestedValue is int foundIndex)
            {
                complianceIndex = foundIndex;
            }
            else if (requestedValue is PTFunctionalDemandViewModel foundViewModel)
            {
                viewModel = foundViewModel;
            }
        }

        // -1 is the "not found" marker, so an index actually bound as -1 is treated the same way.
        if (complianceIndex is -1 || viewModel is null)
        {
            return Binding.DoNothing;
        }

        int evalPoints = PTFunctionalDemandHelper.GetFunctionalDemandResponsePointsByComplianceIndex(ref viewModel,
                                                                                                        ref complianceIndex);
        // A helper result of -1 becomes null, so the target shows no value instead of -1.
        return evalPoints != -1 ? evalPoints : null;
    }

    public object?[] ConvertBack(object aValue, Type?[]? someTargetTypes, object? aParameter, CultureInfo? aCulture)
    {
        throw AssertHelpers.CreateException<NotImplementedException>(this, LocStrings.Exception_NotImplemented);
    }
}
