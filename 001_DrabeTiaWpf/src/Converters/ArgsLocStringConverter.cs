/*
 * Formats a localized string for a multi-binding. The first value is the key, any remaining values
 * supply format arguments, and the LanguageManager resolves both together.
 */
using DrabeTia.Core.Helpers;
using DrabeTia.Core;
using DrabeTia.Core.Models;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Data;

namespace DrabeTia.Wpf.Converters
{
    public class ArgsLocStringConverter : IMultiValueConverter
    {
        #region IMultiValueConverter

        public object Convert(object[] someValues, Type aTargetType, object aParameter, System.Globalization.CultureInfo aCulture)
        {
            if(someValues.IsNullOrEmpty())
            {
                return null;
            }

            LocString keyLocString = someValues[0] as LocString;
            if(keyLocString == null)
            {
                return null;
            }

            // With no extra values, formatArgs stays empty and the key is resolved without
            // arguments.
            object[] formatArgs = new object[0];
            if(someValues.Length > 1)
            {
                // text argument
                if(someValues[1] is System.Collections.ObjectModel.ObservableCollection<object> observableCollection)
                {
                    formatArgs = observableCollection.ToArray();
                }
                else if(someValues[1] is System.Collections.ObjectModel.ObservableCollection<string> observableStringCollection)
                {
                    formatArgs = observableStringCollection.ToArray<object>();
                }
                // case of IValueConverter
                else
                {
                    int argsLength = someValues.Length - 1;
                    formatArgs = new object[argsLength];
                    // remove repaint trigger param - we need just text for formatting
                    Array.Copy(someValues, 1, formatArgs, 0, argsLength);
                }
            }

            return Root.Instance.LanguageManager.Resolve(keyLocString, formatArgs);
        }

        public object[] ConvertBack(object aValue, Type[] someTargetTypes, object aParameter, System.Globalization.CultureInfo aCulture)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
