/*
 * Selects, from a price response list, the single-company entry that belongs to the bound
 * responding company, matching CompanyId against PTUniqueID. Both inputs are found by type through
 * FirstOrDefaultT, so binding order does not matter. No company returns null, while a missing list
 * or unresolved value cancels the update. ConvertBack is not supported.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using DrabeTia.Core.Helpers;
using DrabeTia.Core.ViewModels.PTViewModels;
using DrabeTia.Core.ViewModels.Proxies;

namespace DrabeTia.Wpf.Converters
{
    public class PriceListSelectedCompanyResponsesConverter : IMultiValueConverter
    {
		public object Convert(object[] someValues, Type aTargetType, object aParameter, System.Globalization.CultureInfo aCulture)
		{
			if (someValues.IsNullOrEmpty())
			{
				return Binding.DoNothing;
			}

			foreach (var value in someValues)
			{
				if (value == DependencyProperty.UnsetValue)
				{
					return Binding.DoNothing;
				}
			}

			var selectedCompany = someValues.FirstOrDefaultT<PTRespondingCompanyViewModel>();
			if (selectedCompany == null)
			{
				return null;
			}
			var respondingCompanyListViewModel = someValues.FirstOrDefaultT<PTRFQPriceResponseListViewModel>();
			if (respondingCompanyListViewModel == null)
			{
				return Binding.DoNothing;
			}
			// Returns the entry itself rather than its revisions; null when no entry carries the
			// company's identifier.
			return respondingCompanyListViewModel.Items.FirstOrDefault(aViewModel => (aViewModel as PTRFQSingleCompanyPriceItemResponseListViewModel)?.CompanyId == selectedCompany.PTUniqueID) as PTRFQSingleCompanyPriceItemResponseListViewModel;
		}

		public object[] ConvertBack(object aValue, Type[] someTargetTypes, object aParameter, System.Globalization.CultureInfo aCulture)
		{
			throw new NotImplementedException();
		}
	}
}
