/*
 * Turns an integer revision number into a localized label for WPF bindings. A revision of -1
 * clears the target, and a null source leaves the target unchanged.
 */
using System;
using System.Globalization;
using System.Resources;
using System.Windows;
using System.Windows.Data;
using DrabeTia.Core;
using DrabeTia.Core.Helpers;

namespace DrabeTia.Wpf.Converters
{
    public class RFQResponseRevisionConverter : IValueConverter
    {
        #region Interface Implementations

        public object Convert(
            object   aValue,
            Type     aTargetType,
            object   aParameter,
            CultureInfo aCulture)
        {
            if (aValue == null)
            {
                return Binding.DoNothing;
            }

            if (aValue is int revision)
            {
                if (revision == -1)
                {
                    return null;
                }

                // The revision is passed by ref to GetVersionLabel, so Resolve gets as its format
                // argument whatever value that helper leaves in the variable after it picks the
                // label key.
                return Root.Instance.LanguageManager.Resolve(
                    TenderHelpers.GetVersionLabel(ref revision), revision);
            }

            // Any value that is not null and not an int throws here.
            throw new NotImplementedException();
        }


        public object ConvertBack(
            object   aValue,
            Type     aTargetType,
            object   aParameter,
            CultureInfo aCulture)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
