/*
 * Builds the list of price-response view models for the responding companies that a filtered
 * collection view currently shows. The view and the typed response list view model are fetched
 * from the bound values with FirstOrDefaultT. If the values are null or empty, any value is unset,
 * or either object is missing, the method returns Binding.DoNothing. Because the view is
 * enumerated, the result follows the view's current filter and sort order. A new collection is
 * created on each call. ConvertBack always throws.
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

public class FilteredRFQPriceResponsesConverter : IMultiValueConverter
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

        PTRFQResponseListViewModel<PTRFQSingleCompanyPriceItemResponseListViewModel, PTRFQPriceArticleInfoResponseViewModel, PTRFQPriceArticleInfoResponseRevisionProxy>? responsesViewModel  = someValues.FirstOrDefaultT<PTRFQResponseListViewModel<PTRFQSingleCompanyPriceItemResponseListViewModel, PTRFQPriceArticleInfoResponseViewModel, PTRFQPriceArticleInfoResponseRevisionProxy>>();
        
        if (responsesViewModel is null)
        {
            return Binding.DoNothing;
        }

        ObservableCollection<PTRFQSingleCompanyPriceItemResponseListViewModel> retVal = new();

        foreach (object filteredItem in filteredRespondingCompaniesView)
        {
            // Items in the view that are not responding-company view models are skipped.
            if (filteredItem is PTRespondingCompanyViewModel respondingCompanyViewModel)
            {
                // Each company's list is fetched by its PTUniqueID. The cast throws if the
                // returned list is not a price-item list.
                var singleCompanyResponseViewModel = (PTRFQSingleCompanyPriceItemResponseListViewModel)responsesViewModel.GetSingleCompanyResponseList(respondingCompanyViewModel.PTUniqueID);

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
