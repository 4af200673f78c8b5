/*
 * Shows the file name part of a bound URI. Null passes through, and an unset source leaves the
 * target unchanged.
 */
using System;
using System.Globalization;
using System.IO;
using System.Windows;
using System.Windows.Data;
using DrabeTia.Core.Helpers;
using DrabeTia.Core.Localization;

namespace DrabeTia.Wpf.Converters
{
    public class UriToFileNameConverter : IValueConverter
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

            if (aValue is Uri uri)
            {
                return Path.GetFileName(uri.LocalPath);
            }

            // Unlike the icon converter, this one rejects strings; they throw here.
            throw AssertHelpers.CreateException<ArgumentException>(this, LocStrings.Exception_InvalidArgument);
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
