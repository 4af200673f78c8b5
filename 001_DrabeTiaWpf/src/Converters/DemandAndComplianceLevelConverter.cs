/*
 * Turns a demand's compliance level into the localization key of its compliance option, from a
 * multi-binding of exactly two values: an int level and a PTDemandViewModel in either order.
 * ComplianceHelper maps the level to a compliance name. A reverse map built from the application's
 * default compliance types then finds the LocString whose text in the project's primary language
 * equals that name. A missing level or demand gives null, and a name with no matching option
 * throws.
 */
using DrabeTia.Core.Helpers;
using DrabeTia.Core.Localization;
using DrabeTia.Core.Models;
using DrabeTia.Core;
using DrabeTia.Core.ViewModels;
using DrabeTia.Core.ViewModels.PTViewModels;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Data;

namespace DrabeTia.Wpf.Converters
{
    public class DemandAndComplianceLevelConverter : IMultiValueConverter
    {
        public object Convert(object[] someValues, Type aTargetType, object aParameter, CultureInfo aCulture)
        {
            if (someValues == null)
            {
                return Binding.DoNothing;
            }

            // A null array returns Binding.DoNothing, but any length other than two throws, an
            // empty array included.
            if (someValues.Length != 2)
            {
                throw Root.Instance.ExceptionFactory.CreateException<ArgumentException>(LocStrings.Exception_InvalidArgument);
            }

            // Filter out instances of DependencyProperty.UnsetValue, usually happens while init
            int dataContextsNull = 0;
            foreach (var value in someValues)
            {
                if (value == DependencyProperty.UnsetValue)
                {
                    dataContextsNull++;
                }
            }
            if (dataContextsNull == someValues.Length)
            {
                return Binding.DoNothing;
            }

            // Parse data
            int level = -1;
            PTDemandViewModel? engineeringDemand = null;
            for (int i = 0; i < someValues.Length; i++)
            {
                object val = someValues[i];
                if (val is int l)
                {
                    level = l;
                    continue;
                }

                if (someValues[i] is PTDemandViewModel ed)
                {
                    engineeringDemand = ed;
                    continue;
                }
            }
            // -1 doubles as the not-found marker, so a bound level of -1 also returns null.
            if (level == -1 ||
                engineeringDemand == null)
            {
                return null;
            }

            // Resolve key
            string complianceKey = new ComplianceHelper(engineeringDemand.GetRoot()).GetComplianceNameByIndex(engineeringDemand.GetDataModel<PTDemandModel>(), level);

            // Return output
            LocString locKey = GetLocString(in engineeringDemand, complianceKey);
            return locKey;
        }

        public object[] ConvertBack(object aValue, Type[] someTargetTypes, object aParameter, CultureInfo aCulture)
        {
            throw Root.Instance.ExceptionFactory.CreateException<NotImplementedException>(LocStrings.Exception_NotImplemented);
        }

        private LocString GetLocString(in PTDemandViewModel aDemand, string aComplianceKey)
        {
            // The map is rebuilt on every lookup, which walks all default compliance types each
            // time the binding converts.
            if (!CreateReverseLocalizationMap(aDemand).TryGetValue(aComplianceKey, out var output))
            {
                throw AssertHelpers.CreateException<ArgumentException>(aDemand, LocStrings.Exception_InvalidArgument);
            }
            return output;
        }

        private Dictionary<string, LocString> CreateReverseLocalizationMap(PTDemandViewModel aDemand)
        {
            var output = new Dictionary<string, LocString>();

            // Iterate over demands & compliance options to find the one that matches the input demand
            var windowViewModel = (PTMainWindowViewModel?)aDemand.GetWindowViewModel();
            var project = windowViewModel.CurrentProject;
            var root = project.Root;
            var projectData = project.Project;
            // The first entry of ProjectLanguages counts as the primary language, and every key
            // below is resolved in it rather than in the UI language.
            var primaryLanguageForProject = projectData.ProjectLanguages[0];
            // FirstOrDefault over KeyValuePair structs returns the default pair, with a null key
            // and null value, when nothing matches; the Equals check below detects that case.
            var combination = projectData.DemandAndComplianceTypes.FirstOrDefault(x => x.Value == aDemand.ComplianceType);
            if (combination.Equals(default(KeyValuePair<string, PTDemandAndComplianceType>)))
            {
                throw AssertHelpers.CreateException<ArgumentException>(aDemand, LocStrings.Exception_DemandsAndComplianceTypeOptionsKeyCouldntBeResolved);
            }
            var complianceKey = combination.Key;

            // Do not use locstring key, since the language can change 
            foreach (var entry in root.ApplicationViewModel.AppSettings.DefaultDemandComplianceTypes)
            {
                // The project's compliance type key is compared with each default type's text in
                // the primary language, not with its LocString key.
                if (root.LanguageManager.Resolve(primaryLanguageForProject, entry.Key) != complianceKey)
                {
                    continue;
                }
                foreach (var option in entry.Value.Options)
                {
                    // Keys are option texts and values are their LocStrings. Two options that
                    // resolve to the same text make Dictionary.Add throw ArgumentException.
                    output.Add(root.LanguageManager.Resolve(primaryLanguageForProject, option.Key), option.Key);
                }
            }

            return output;
        }
    }//Cls
}//Ns
