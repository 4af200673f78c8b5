using System;
using System.Windows;
using System.Windows.Data;
using DrabeTia.Core.Helpers;
using DrabeTia.Core;
using DrabeTia.Core.ViewModels.PTViewModels;

namespace DrabeTia.Wpf.Converters
{
    public class IsEvaluationDoneConverter : IMultiValueConverter
    {
        /// <summary>
        /// Converter used in RadioButton command bindings to set wether an evaluation is done or not.
        /// </summary>
        /// <param name="someValues">Two elements: PTRespondingCompanyViewModel and something derived from PTViewModelBase</param>
        /// <param name="aTargetType">Will always be a boolean</param>
        /// <param name="aParameter">Not used for this converter</param>
        /// <param name="aCulture">Culture doesn't matter in this converter</param>
        /// <returns>True if the evaluation is done, otherwise false.</returns>
        public object Convert(object[] someValues, Type aTargetType, object aParameter, System.Globalization.CultureInfo aCulture)
        {
            // WPF may pass null or UnsetValue entries before every source resolves; both leave the
            // target unchanged.
            if(someValues == null)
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

            PTRespondingCompanyViewModel selectedCompanyRevisionProxyViewModel = null;
            PTViewModelBase externalViewModel = null;
            // Position does not matter: any PTRespondingCompanyViewModel becomes the company and
            // any other PTViewModelBase becomes the external model. With duplicates, the last one
            // of each kind wins.
            for (int i = 0; i < someValues.Length; i++)
            {
                var viewModel = someValues[i] as PTRespondingCompanyViewModel;
                if (viewModel != null)
                {
                    selectedCompanyRevisionProxyViewModel = viewModel;
                }
                else
                {
                    // Checked only after the company test fails, so a company view model is never
                    // taken as the external model even if it also derives from PTViewModelBase.
                    var baseViewModel = someValues[i] as PTViewModelBase;
                    if (baseViewModel != null)
                    {
                        externalViewModel = baseViewModel;
                    }
                }
            }

            // Once all values are resolved, a missing partner yields false rather than DoNothing,
            // so the radio button shows "not done".
            if (selectedCompanyRevisionProxyViewModel == null || externalViewModel == null)
            {
                return false;
            }

            var ret = ViewModelHelpers.GetIsEvaluationDone(externalViewModel, selectedCompanyRevisionProxyViewModel);
            return ret;
        }

        /// <summary>
        /// NOT IMPLEMENTED, will throw a notimplementedexception on demand
        /// </summary>
        /// <param name="aValue"></param>
        /// <param name="someTargetTypes"></param>
        /// <param name="aParameter"></param>
        /// <param name="aCulture"></param>
        /// <returns></returns>
        /// <exception cref="NotImplementedException"></exception>
        public object[] ConvertBack(object aValue, Type[] someTargetTypes, object aParameter, System.Globalization.CultureInfo aCulture)
        {
            throw Root.Instance.ExceptionFactory.CreateException<NotImplementedException>(Core.Localization.LocStrings.Exception_NotImplemented);
        }
    }
}
