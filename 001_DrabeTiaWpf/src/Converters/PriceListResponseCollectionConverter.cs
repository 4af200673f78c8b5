/*
 * Uses the FirstOrDefaultT helper to take a responding company and a price response list from the
 * bound values, then returns the response revisions of the list entry whose CompanyId equals the
 * company's PTUniqueID. No company yields null and clears the target. A missing list or an
 * unresolved value leaves the target unchanged. ConvertBack is not supported.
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
    public class PriceListResponseCollectionConverter : IMultiValueConverter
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
			var priceListResponseViewModel = someValues.FirstOrDefaultT<PTRFQPriceResponseListViewModel>();
			if (priceListResponseViewModel == null)
			{
				return Binding.DoNothing;
			}
			// The first matching entry wins. If none matches, the null-conditional chain yields
			// null and the target is cleared.
			return (priceListResponseViewModel.Items.FirstOrDefault(aViewModel => (aViewModel as PTRFQSingleCompanyPriceItemResponseListViewModel)?.CompanyId == selectedCompany.PTUniqueID) as PTRFQSingleCompanyPriceItemResponseListViewModel)?.ResponseRevisions;
		}

		public object[] ConvertBack(object aValue, Type[] someTargetTypes, object aParameter, System.Globalization.CultureInfo aCulture)
		{
			throw new NotImplementedException();
		}
	}
}
