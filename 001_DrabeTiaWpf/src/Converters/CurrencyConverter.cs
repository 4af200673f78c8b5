/*
 * Formats a decimal amount as a currency string from a multi-binding of an amount and a currency
 * code, matched by type in any order. The code is resolved through CurrencyInfo: its culture
 * supplies the number format, and its symbol replaces the culture's own. A null or unset value
 * suspends the update, and an unknown code or a value of any other type throws.
 */
using DrabeTia.Core.Data;
using DrabeTia.Core.Helpers;
using DrabeTia.Core.Localization;
using DrabeTia.Core;
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace DrabeTia.Wpf.Converters
{
    public class CurrencyConverter : IMultiValueConverter
    {
        public object Convert(object[] someValues, Type aTargetType, object aParameter, CultureInfo aCulture)
        {
            if (someValues.IsNullOrEmpty())
            {
                return Binding.DoNothing;
            }

            foreach (var value in someValues)
            {
                if (value == DependencyProperty.UnsetValue ||
                    value == null)
                {
                    return Binding.DoNothing;
                }
            }

            // Parse input
            CurrencyInfo? currency = null;
            decimal amount = 0;
            foreach (var obj in someValues)
            {
                if (obj is decimal)
                {
                    amount = (decimal)obj;
                }
                else if (obj is string code)
                {
                    currency = CurrencyInfo.GetCurrencyByCode(code);
                    if (currency is null)
                    {
                        throw Root.Instance.ExceptionFactory.CreateException<ArgumentException>(LocStrings.Exception_UnknownCurrency, currency);

                    }
                }
                else
                {
                    throw Root.Instance.ExceptionFactory.CreateException<ArgumentException>(LocStrings.Exception_UnhandledCase);
                }
            }

            // Format &return
            var formatInfo = (NumberFormatInfo)(currency.GetCulture()).NumberFormat.Clone();
            formatInfo.CurrencySymbol = currency.GetSymbol();
            // Pattern 3 puts the symbol after the number with a space (n $), and negative pattern
            // 8 gives -n $. For example, 1234.5 in a culture that groups with . and separates
            // decimals with , gives 1.234,50 followed by the symbol.
            formatInfo.CurrencyPositivePattern = 3;
            formatInfo.CurrencyNegativePattern = 8;
            return amount.ToString("C", formatInfo);
        }

        public object[] ConvertBack(object aValue, Type[] someTargetTypes, object aParameter, CultureInfo aCulture)
        {
            throw new NotImplementedException();
        }
    }//Cls
}//Ns
