/*
 * Builds the axis labels for a company score chart. The first multi-binding value must be a
 * ListCollectionView, and the responding companies in it are returned as titles ordered from
 * highest to lowest TotalScore. Items of other types are skipped, any unset value suspends the
 * update, and a first value of another type throws.
 */
using DrabeTia.Core.Helpers;
using DrabeTia.Core.Localization;
using DrabeTia.Core;
using DrabeTia.Core.ViewModels.PTViewModels;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Data;

namespace DrabeTia.Wpf.Converters
{
    public class CompanyTotalScoreLabelsConverter : IMultiValueConverter
    {
        public object Convert(object[] someValues, Type aTargetType, object aParameter, CultureInfo aCulture)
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

            // Get value
            var lcv = someValues[0] as ListCollectionView;
            if (lcv is not null)
            {
                // Collect responding companies
                List<PTRespondingCompanyViewModel> responses = new();
                // Enumerating the view rather than its source yields only the items that pass the
                // view's filter, in the view's order.
                foreach (var item in lcv)
                {
                    var model = item as PTRespondingCompanyViewModel;
                    if (model is not null)
                    {
                        responses.Add(model);
                    }
                }
                // OrderByDescending is stable, so equal scores keep their view order; for example,
                // totals 40, 75 and 60 give the titles for 75, 60 and 40.
                return responses
                    .OrderByDescending(c => c.TotalScore)
                    .Select(c => c.Title)
                    .ToList();
            }
            else
            {
                throw Root.Instance.ExceptionFactory.CreateException<ArgumentException>(LocStrings.Exception_InvalidArgument);
            }
        }

        public object[] ConvertBack(object aValue, Type[] someTargetTypes, object aParameter, CultureInfo aCulture)
        {
            throw new NotImplementedException();
        }
    }//Cls
}//Ns
