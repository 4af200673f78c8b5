/*
 * Picks the per-company response list that belongs to the currently selected responding company,
 * for a multi-binding. The selected company and the overall response list are found among the
 * bound values with FirstOrDefaultT, not read from fixed indexes. The binding does nothing while
 * any value is unset.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using DrabeTia.Core.Helpers;
using DrabeTia.Core.ViewModels.PTViewModels;

namespace DrabeTia.Wpf.Converters
{
    public class SelectedCompanyResponsesConverter : IMultiValueConverter
    {
        #region Interface Implementations

        public object Convert(
            object[] someValues,
            Type     aTargetType,
            object   aParameter,
            CultureInfo aCulture)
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

            PTRespondingCompanyViewModel selectedCompany = someValues.FirstOrDefaultT<PTRespondingCompanyViewModel>();

            // When no company is selected the result is null, which clears the target. A missing
            // response list below instead leaves the current value in place.
            if (selectedCompany == null)
            {
                return null;
            }

            PTRFQResponseListViewModel companyResponses = someValues.FirstOrDefaultT<PTRFQResponseListViewModel>();

            if (companyResponses == null)
            {
                return Binding.DoNothing;
            }

            // Items that are not single-company lists are skipped. If no CompanyId equals the
            // company's PTUniqueID, the result is null. The trailing as-cast only narrows the
            // static type, because the predicate has already checked it.
            return companyResponses.Items.FirstOrDefault(aViewModel => aViewModel is PTRFQSingleCompanyResponseListViewModel responseList && responseList.CompanyId == selectedCompany.PTUniqueID) as
                PTRFQSingleCompanyResponseListViewModel;
        }


        public object[] ConvertBack(
            object    aValue,
            Type[] someTargetTypes,
            object      aParameter,
            CultureInfo aCulture)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
