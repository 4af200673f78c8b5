/*
 * Builds the list of single-company response view models for the responding companies a filtered
 * collection view currently shows. The view and the response list view model are fetched from the
 * bound values with FirstOrDefaultT. Null or empty values, any unset value, or a missing object
 * gives Binding.DoNothing. Enumerating the view keeps its filter and sort order, and a new
 * collection is returned each time. ConvertBack always throws.
 */
#nullable enable
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using DrabeTia.Core.Helpers;
using DrabeTia.Core.ViewModels.PTViewModels;
using DrabeTia.Core.ViewModels.Proxies;

namespace DrabeTia.Wpf.Converters;

public class FilteredRFQResponsesConverter : IMultiValueConverter
{
    public object Convert(object[] someValues, Type aTargetType, object aParameter, CultureInfo aCulture)
    {
        if (someValues.IsNullOrEmpty())
        {
            return Binding.DoNothing;
        }

        foreach (object value in someValues)
        {
            if (value == DependencyProperty.UnsetValue)
            {
                return Binding.DoNothing;
            }
        }

        ICollectionView? filteredRespondingCompaniesView = someValues.FirstOrDefaultT<ICollectionView>();
        if (filteredRespondingCompaniesView is null)
        {
            return Binding.DoNothing;
        }

        PTRFQResponseListViewModel? responsesViewModel = someValues.FirstOrDefaultT<PTRFQResponseListViewModel>();
        if (responsesViewModel is null)
        {
            return Binding.DoNothing;
        }

        ObservableCollection<PTRFQSingleCompanyResponseListViewModel> retVal = new();

        foreach (object filteredItem in filteredRespondingCompaniesView)
        {
            // Only responding-company view models are looked up; other items are skipped.
            if (filteredItem is PTRespondingCompanyViewModel respondingCompanyViewModel)
            {
                // The list is fetched by the company's PTUniqueID. The cast throws if the result
                // is not a PTRFQSingleCompanyResponseListViewModel.
                var singleCompanyResponseViewModel = (PTRFQSingleCompanyResponseListViewModel)responsesViewModel.GetSingleCompanyResponseList(respondingCompanyViewModel.PTUniqueID);

                retVal.Add(singleCompanyResponseViewModel);
            }
        }

        return retVal;
    }

    public object[] ConvertBack(object aValue, Type[] someTargetTypes, object aParameter, CultureInfo aCulture)
    {
        throw new NotImplementedException();
    }
}
