/*
 * Tests one expansion flag in a bound flag set and returns a bool. The value must be a Flags of
 * project or phrase hierarchy flags, and the converter parameter names the flag. Any other
 * non-null value throws ArgumentException, and ConvertBack is not supported.
 */
using System;
using System.Windows;
using System.Windows.Data;
using DrabeTia.Core.Data;
using DrabeTia.Core.Helpers;
using DrabeTia.Core.Localization;

namespace DrabeTia.Wpf.Converters
{
    public class IsExpandedConverter : IValueConverter
    {
        public object Convert(object aValue, Type aTargetType, object aFlag, System.Globalization.CultureInfo aCulture)
        {
            if (aValue == null || aValue == DependencyProperty.UnsetValue)
            {
                return Binding.DoNothing;
            }

            var projectNode = aValue as Flags<ProjectHierarchyExpandedFlags>;
            if (projectNode != null)
            {
                // The parameter is unboxed to the flag enum, so XAML must pass an enum value, such
                // as through x:Static; a plain string parameter throws InvalidCastException.
                return projectNode.IsSet((ProjectHierarchyExpandedFlags)aFlag);
            }

            var phraseNode = aValue as Flags<PhraseHierarchyExpandedFlags>;
            if (phraseNode != null)
            {
                return phraseNode.IsSet((PhraseHierarchyExpandedFlags)aFlag);
            }

            throw AssertHelpers.CreateException<ArgumentException>(this, LocStrings.Exception_InvalidArgument);
        }

        public object ConvertBack(object aValue, Type aTargetType, object aFlag, System.Globalization.CultureInfo aCulture)
        {
            throw new NotImplementedException();
        }
    }
}
