/*
 * Maps a file URI or path string to an icon object from the FileIcons resources, using the file
 * extension without its dot as the resource name. Null passes through, and an unset source leaves
 * the target unchanged.
 */
using System;
using System.Globalization;
using System.Resources;
using System.Windows;
using System.Windows.Data;
using DrabeTia.Core.Helpers;
using DrabeTia.Core.Localization;
using DrabeTia.Wpf.Resources.Images.Icons.Files;

namespace DrabeTia.Wpf.Converters
{
    public class UriToFileIconConverter : IValueConverter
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
                // ResourceManager.GetObject returns null when no resource has that name, so an
                // unknown extension gives no icon. The lookup is case-sensitive by default, so
                // "PDF" and "pdf" are different names.
                return _resourceManager.GetObject(PathHelpers.GetExtensionNoDelimiter(uri.AbsoluteUri));
            }

            if (aValue is string str)
            {
                return _resourceManager.GetObject(PathHelpers.GetExtensionNoDelimiter(str));
            }

            // Any value other than a Uri or a string throws.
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

        #region Private

        /// <summary>
        /// Each converter instance keeps its own manager over the FileIcons resource set, and the
        /// manager caches loaded resources between lookups.
        /// </summary>
        private readonly ResourceManager _resourceManager = new ResourceManager(typeof(FileIcons));

        #endregion
    }
}
