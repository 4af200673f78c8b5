/*
 * Multi-binding form of the expansion-flag test. Among the bound values it finds a Flags of
 * project or phrase hierarchy flags and an enum value naming the flag, then returns whether that
 * flag is set. The scan ignores position, so both values may be bound in any order. If no flag
 * container is found, it throws ArgumentException, and ConvertBack is not supported.
 */
using System;
using System.Windows;
using System.Windows.Data;
using DrabeTia.Core.Data;
using DrabeTia.Core.Helpers;
using DrabeTia.Core.Localization;

namespace DrabeTia.Wpf.Converters
{
    public class IsExpandedMultiValueConverter : IMultiValueConverter
    {
        public object Convert(object[] someValues, Type aTargetType, object aParameter, System.Globalization.CultureInfo aCulture)
        {
            if(someValues.IsNullOrEmpty())
            {
                return Binding.DoNothing;
            }
            // Any still-unresolved binding (UnsetValue) cancels the update, so the target keeps
            // its current value until all inputs exist.
            foreach (var value in someValues)
            {
                if (value == DependencyProperty.UnsetValue)
                {
                    return Binding.DoNothing;
                }
            }

            object projectFlagContainer = null;
            System.Enum flags = null;
            // Each value is classified once, as a project container, a phrase container or an
            // enum. If several values fill the same role, the last one wins.
            foreach (var value in someValues)
            {
                var projHier = value as Flags<ProjectHierarchyExpandedFlags>;
                if (projHier != null)
                {
                    projectFlagContainer = projHier;
                }
                else
                {
                    var phraseHier = value as Flags<PhraseHierarchyExpandedFlags>;
                    if (phraseHier != null)
                    {
                        projectFlagContainer = phraseHier;
                    }
                    else
                    { 
                        var aflags = value as System.Enum;
                        if(aflags != null)
                        {
                            flags = aflags;
                        }
                    }
                }
            }

            var projectNode = projectFlagContainer as Flags<ProjectHierarchyExpandedFlags>;
            if (projectNode != null)
            {
                // The stored enum is boxed again and unboxed to the container's flag type, so an
                // enum value must be among the bound values.
                return projectNode.IsSet((ProjectHierarchyExpandedFlags)(object)flags);
            }

            var phraseNode = projectFlagContainer as Flags<PhraseHierarchyExpandedFlags>;
            if (phraseNode != null)
            {
                return phraseNode.IsSet((PhraseHierarchyExpandedFlags)(object)flags);
            }

            throw AssertHelpers.CreateException<ArgumentException>(this, LocStrings.Exception_InvalidArgument);
        }

        public object[] ConvertBack(object aValue, Type[] someTargetTypes, object aParameter, System.Globalization.CultureInfo aCulture)
        {
            throw new NotImplementedException();
        }
    }
}
