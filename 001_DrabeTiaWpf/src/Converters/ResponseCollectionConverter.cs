/*
 * Returns the response revisions that one responding company has in a response list. It locates
 * the company and the list among the bound values by type, then matches entries by CompanyId
 * against the company's PTUniqueID. Null is returned for no company, and the update is skipped for
 * a missing list or unresolved value. ConvertBack is not supported.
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
    public class ResponseCollectionConverter : IMultiValueConverter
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
			if(selectedCompany == null)
			{
				return null;
			}
			var respondingCompanyListViewModel = someValues.FirstOrDefaultT<PTRFQResponseListViewModel>();
			if(respondingCompanyListViewModel == null)
			{
				return Binding.DoNothing;
			}
			// Entries of another type fail the cast and do not match the company; with no match
			// the result is null.
			return (respondingCompanyListViewModel.Items.FirstOrDefault(aViewModel => (aViewModel as PTRFQSingleCompanyResponseListViewModel)?.CompanyId == selectedCompany.PTUniqueID) as PTRFQSingleCompanyResponseListViewModel)?.ResponseRevisions;
		}

		public object[] ConvertBack(object aValue, Type[] someTargetTypes, object aParameter, System.Globalization.CultureInfo aCulture)
		{
			throw new NotImplementedException();
		}
	}
}
