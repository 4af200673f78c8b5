/*
 * Turns one project hierarchy expansion flag, named by the converter parameter, into Visible when
 * it is set and Collapsed when it is not. Only project flag sets are accepted: phrase flag sets
 * and any other non-null value throw ArgumentException.
 */
using System;
using System.Windows;
using System.Windows.Data;
using DrabeTia.Core.Data;
using DrabeTia.Core.Helpers;
using DrabeTia.Core.Localization;

namespace DrabeTia.Wpf.Converters
{
    public class IsExpandedToVisibilityConverter : IValueConverter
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
                // Collapsed, not Hidden, so a folded element takes no layout space.
                return projectNode.IsSet((ProjectHierarchyExpandedFlags)aFlag) ? Visibility.Visible : Visibility.Collapsed;
            }

            throw AssertHelpers.CreateException<ArgumentException>(this, LocStrings.Exception_InvalidArgument);
        }

        public object ConvertBack(object aValue, Type aTargetType, object aFlag, System.Globalization.CultureInfo aCulture)
        {
            throw new NotImplementedException();
        }
    }
}
