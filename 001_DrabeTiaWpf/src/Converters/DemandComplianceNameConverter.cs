/*
 * Turns a bound demand view model and a compliance index, given in either order, into the
 * compliance name that ComplianceHelper gives for the demand's data model. Null input, any unset
 * binding, or a missing index or view model yields Binding.DoNothing, so the target keeps its
 * current value. A value count other than two throws. ConvertBack always throws.
 */
#nullable enable
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using DrabeTia.Core;
using DrabeTia.Core.Localization;
using DrabeTia.Core.Helpers;
using DrabeTia.Core.ViewModels;
using DrabeTia.Core.ViewModels.PTViewModels;
using DrabeTia.Core.Models;

namespace DrabeTia.Wpf.Converters;
public class DemandComplianceNameConverter : IMultiValueConverter
{
    /// <summary>
    ///     Converts viewModel and compliance index to compliance name.
    /// </summary>
    public object? Convert(object[]? someValues, Type? aTargetType, object? aParameter, CultureInfo? aCulture)
    {
        if (someValues is null)
        {
            return Binding.DoNothing;
        }
        else if (someValues.Length != 2)
        {
            throw AssertHelpers.CreateException<ArgumentException>(this, LocStrings.Exception_InvalidArgument);
        }

        // If at least one passed argument isn't ready, return DoNothing.
        foreach (object? requestedValue in someValues)
        {
            if (requestedValue == DependencyProperty.UnsetValue)
            {
                return Binding.DoNothing;
            }
        }

        int complianceIndex = -1;
        PTDemandViewModel? viewModel = null;

        // If binding was set correctly, find the compliance index and viewModel.
        foreach (object requestedValue in someValues)
        {
            // If both values are ints, the later one is used as the index, and the view model
            // stays null.
            if (requestedValue is int foundIndex)
            {
                complianceIndex = foundIndex;
            }
            else if (requestedValue is PTDemandViewModel foundViewModel)
            {
                viewModel = foundViewModel;
            }
        }

        // -1 marks that no int was found, so an index that is actually bound as -1 is also treated
        // as not ready.
        if (complianceIndex is -1 || viewModel is null)
        {
            return Binding.DoNothing;
        }
        else
        {
            // A new helper is built on each call from the demand's own root.
            ComplianceHelper helper = new(viewModel.GetRoot());
            return helper.GetComplianceNameByIndex(viewModel.GetDataModel<PTDemandModel>(), complianceIndex);
        }
    }

    public object?[]? ConvertBack(object aValue, Type?[]? someTargetTypes, object? aParameter, CultureInfo? aCulture)
    {
        throw Root.Instance.ExceptionFactory.CreateException<NotImplementedException>(LocStrings.Exception_NotImplemented);
    }
}
