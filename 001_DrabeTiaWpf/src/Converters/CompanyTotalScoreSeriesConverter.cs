/*
 * Builds the LiveCharts column series for the company score chart from a ListCollectionView passed
 * as the first multi-binding value. Each responding company contributes its title and total score,
 * and the pairs are sorted from highest to lowest score. The result is one ColumnSeries with data
 * labels and a localized score title. Unset inputs suspend the update, and a first value that is
 * not a ListCollectionView throws.
 */
using LiveCharts;
using LiveCharts.Configurations;
using LiveCharts.Wpf;
using DrabeTia.Core.Helpers;
using DrabeTia.Core.Localization;
using DrabeTia.Core;
using DrabeTia.Core.ViewModels.PTViewModels;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace DrabeTia.Wpf.Converters
{
    public class CompanyTotalScoreSeriesConverter : IMultiValueConverter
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
                // Create series
                var series = new SeriesCollection(Mappers.Xy<KeyValuePair<string, double>>()
                    .X((value, index) => index)
                    .Y((value, index) => value.Value));

                // Create ChartValues of company totals
                var companies = new List<KeyValuePair<string, double>>();
                foreach (var item in lcv)
                {
                    var model = item as PTRespondingCompanyViewModel;
                    if (model is not null)
                    {
                        companies.Add(model.Title, model.TotalScore);
                    }
                }
                // Comparing v2 to v1 reverses the default order: scores 40, 75 and 60 become 75,
                // 60 and 40, placed at X 0, 1 and 2.
                companies.Sort((KeyValuePair<string, double> v1, KeyValuePair<string, double> v2) => { return v2.Value.CompareTo(v1.Value); });
                var chartValues = new ChartValues<KeyValuePair<string, double>>(companies);

                // Add to series
                string companyTotalScoreLocalized = Root.Instance.LanguageManager.Resolve(LocStrings.CommonLabel_Score);
                series.Add(new ColumnSeries { Values = chartValues, DataLabels = true, Title = companyTotalScoreLocalized });
                    
                return series;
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
