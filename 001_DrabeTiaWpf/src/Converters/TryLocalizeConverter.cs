/*
 * Passes a bound string through the application's language manager with TryResolve. Null passes
 * through as null, and an unset source leaves the target unchanged.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using DrabeTia.Core;
using DrabeTia.Core.Helpers;
using DrabeTia.Core.Localization;

namespace DrabeTia.Wpf.Converters
{
    public class TryLocalizeConverter : IValueConverter
    {
        #region Interface Implementations

        public object Convert(
            object   aValue,
            Type     aTargetType,
            object   aParameter,
            CultureInfo aCulture)
        {
            if (aValue == DependencyProperty.UnsetValue)
            {
                return Binding.DoNothing;
            }

            if (aValue == null)
            {
                return null;
            }

            // Only strings are handled. Any other non-null type throws an ArgumentException built
            // by AssertHelpers with a localized message.
            if (aValue is string loc)
            {
                // What comes back for a key the manager cannot resolve is decided by TryResolve,
                // not by this converter.
                return Root.Instance.LanguageManager.TryResolve(loc);
            }

            throw AssertHelpers.CreateException<ArgumentException>(this, LocStrings.Exception_InvalidArgument);
        }


        public object ConvertBack(
            object   aValue,
            Type     aTargetTypes,
            object   aParameter,
            CultureInfo aCulture)
        {
            throw new NotImplementedException();
        }
    }

    #endregion
}
