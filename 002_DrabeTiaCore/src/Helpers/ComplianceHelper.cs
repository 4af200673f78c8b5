using DrabeTia.Core.DocumentHandling.Npoi.TendersIO.Demands;
using DrabeTia.Core.Localization;
using DrabeTia.Core.Managers;
using DrabeTia.Core.Models;
using DrabeTia.Core.Properties;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace DrabeTia.Core.Helpers
{
    /// <summary>
    /// Maps demand compliance types between their project-stored strings, option indexes and
    /// localized importance labels.
    /// </summary>
    public class ComplianceHelper
    {
        private readonly IRoot _root;

        
        public ComplianceHelper(IRoot aRoot)
        {
            _root = aRoot;
        }

        
        /// <summary>
        /// Returns null when the demand type or project is null, and the shall-demand label for any
        /// mandatory type. Otherwise finds the type's key in the project and matches it against the
        /// four should-demand option strings resolved in the given culture.
        /// </summary>
        public string ConvertCompliance(in PTProcurementProject aProject, PTDemandAndComplianceType aDemandAndComplianceType, CultureInfo aCulture)
        {
            CultureInfo culture = aCulture;

            if (aDemandAndComplianceType is null ||
                aProject is null)
            {
                return null;
            }

            if (aDemandAndComplianceType.IsMandatory)
            {
                return _root.LanguageManager.Resolve(_root.ApplicationViewModel.AppSettings.DefaultShallDemandKey);
            }

            ILanguageManager languageManager = _root.LanguageManager;

            // Without a culture the first project language is used, so a project with no languages
            // throws here.
            if (aCulture is null)
            {
                // Take the first culture because the culture to be resolved is expected to be in that.
                // NOTE: This may not always be the correct assumption, but this is a fallback for when no valid culture was provided.
                culture = aProject.ProjectLanguages[0];
            }

            // Search for the demand's compliance relative to the relevant culture.
            KeyValuePair<string, PTDemandAndComplianceType> kvp = aProject.DemandAndComplianceTypes.FirstOrDefault(x => x.Value == aDemandAndComplianceType);

            // A KeyValuePair is a struct, so a missing entry shows up as the default pair with a
            // null key and null value.
            if (kvp.Equals(default(KeyValuePair<string, PTDemandAndComplianceType>)))
            {
                // Throw exception, because this should always be in the list of demand and compliance types..
                throw _root.ExceptionFactory.CreateException<ArgumentException>(LocStrings.Exception_DemandsAndComplianceTypeNotInProject);
            }
            else
            {
                // The demand is should demand. Which one of the following compliance strings should be returned?
                Dictionary<LocString, LocString> compliances = new Dictionary<LocString, LocString>();
                compliances.Add(LocStrings.DemandComplianceType_ShouldDemand_Critical_4options, LocStrings.DemandComplianceType_ShouldDemand_Critical);
                compliances.Add(LocStrings.DemandComplianceType_ShouldDemand_Important_4options, LocStrings.DemandComplianceType_ShouldDemand_Important);
                compliances.Add(LocStrings.DemandComplianceType_ShouldDemand_LessImportant_4options, LocStrings.DemandComplianceType_ShouldDemand_LessImportant);
                compliances.Add(LocStrings.DemandComplianceType_ShouldDemand_VeryImportant_4options, LocStrings.DemandComplianceType_ShouldDemand_VeryImportant);

                // Keys are resolved in the project culture because the stored key was written in
                // that culture, while the returned label uses the current UI language.
                foreach (KeyValuePair<LocString, LocString> correctCompliance in compliances)
                {
                    if (languageManager.Resolve(culture, correctCompliance.Key) == kvp.Key)
                    {
                        // We found which one of the compliance types the demand has, return the resource.
                        return languageManager.Resolve(correctCompliance.Value);
                    }
                }

                // Default: Return the string itself. Should never get to this point.
                return kvp.Key;
            }
        }

        
        /// <summary>
        /// Returns -1 when the value is not one of the shall or should dropdown strings. When it
        /// is, the result is its position in the demand's own Options list, which is also -1 if
        /// Options lacks it.
        /// </summary>
        public int GetComplianceIndexConvertCompliance(ref PTProcurementProject aProject, PTDemandModel aDemand, string aComplianceValue)
        {
            // Get correct index based on demand type (mandatory/should)
            int compliancePositionIndex = -1;

            // is true if string is valid
            var isValidString = false; 

            // get mandatory/should demand
            string[] strings;

            DemandTendersConstants demandTendersConstants = new DemandTendersConstants();

            if (aDemand.IsMandatory)
            {
                // use shall dropdown options 
                strings = demandTendersConstants._shallDropdownComplianceConstraint;
            }
            else
            {
                // use should dropdown options
                strings = demandTendersConstants._shouldDropdownComplianceConstraint;
            }
            //Dummy computation, before we know which created string was set, because text is culture specific we check all.
            for (int i = 0; i < strings.Length; i++)
            {
                // There is no break, so if a string occurs twice the last match wins.
                if (aComplianceValue.Equals(strings[i]))
                {
                    compliancePositionIndex = i;
                    isValidString = true;
                }
            }

            // dummy computing to check the compliance position for all current cultures for demands company
            var currentCulturesForDemandsCompany = aDemand.DemandAndComplianceType.Options;

            var compliancePositionDemandsCompany = -1;
            var index = 0;
            foreach (var keyValuePair in currentCulturesForDemandsCompany)
            {

                if (aComplianceValue.Equals(keyValuePair.Key))
                {
                    if (isValidString)
                    {
                        compliancePositionDemandsCompany = index;
                    }
                }
                index++;
            }

            if (isValidString)
            {

                // The position in the demand's Options takes precedence over the position in the
                // constant dropdown array.
                if (compliancePositionIndex != compliancePositionDemandsCompany)
                {
                    compliancePositionIndex = compliancePositionDemandsCompany;
                }
            }

            return compliancePositionIndex;
        }
        /// <summary>
        /// Taking the item's value based on index in row from combobox
        /// </summary>
        /// <param name="aDemand">PTDemandModel</param>
        /// <param name="aComplianceIndex"></param>
        /// <returns></returns>
        
        public double GetComplianceValueByIndex(PTDemandModel aDemand,  int aComplianceIndex)
        {
            List<KeyValuePair<string, double>> options = aDemand.DemandAndComplianceType.Options;

            // Out-of-range indexes throw instead of returning a default option value.
            if (!options.IsValidIndex(aComplianceIndex))
            {
                throw _root.ExceptionFactory.CreateException<IndexOutOfRangeException>(LocStrings.Exception_DemandsAndComplianceTypeNotInProject);
            }

            return options[aComplianceIndex].Value;
                
           
        }
        /// <summary>
        /// Taking the item's name based on index in row from combobox
        /// </summary>
        /// <param name="aDemand"></param>
        /// <param name="aComplianceIndex"></param>
        /// <returns></returns>
        
        public string GetComplianceNameByIndex(PTDemandModel aDemand, int aComplianceIndex)
        {
            List<KeyValuePair<string, double>> options = aDemand.DemandAndComplianceType.Options;

            if (!options.IsValidIndex(aComplianceIndex))
            {
                throw _root.ExceptionFactory.CreateException<IndexOutOfRangeException>(LocStrings.Exception_DemandsAndComplianceTypeNotInProject);
            }

            return options[aComplianceIndex].Key;


        }
        /// <summary>
        /// Returns the required compliance of a demand based on the importancy factors
        /// </summary>
        /// <param name="aDemand"></param>
        /// <returns></returns>
        
        public string GetImportanceLevel(in PTProcurementProject aProject, PTDemandModel aDemand, CultureInfo aCulture)
        {
            ILanguageManager lang = _root.LanguageManager;
            ViewModels.AppSettingsViewModel set = _root.ApplicationViewModel.AppSettings;

            string complianceImportancy = lang.Resolve(LocStrings.Exception_UnknownComplianceType);
            // Matching below compares localized strings, so ConvertCompliance and these Resolve
            // calls must use the same UI language.
            string compliance = ConvertCompliance(in aProject, aDemand.DemandAndComplianceType, aCulture);

            // Null from ConvertCompliance (null demand type or project) falls back to the
            // unknown-compliance text.
            if (compliance.IsNullOrEmpty())
            {
                // The demand has no compliance.
                return complianceImportancy;
            }

            // All TableOptions are currently not set. Set correct value based on the compliance value in aDemand.
            if (compliance.Equals(lang.Resolve(set.DefaultShallDemandKey)))
            {
                // The demand is shall demand.
                complianceImportancy = lang.Resolve(LocStrings.DemandTable_TableOption_ShallDemand);
            }
            else if (compliance.Equals(lang.Resolve(LocStrings.DemandComplianceType_ShouldDemand_Critical)))
            {
                // The demand is critical.
                complianceImportancy = lang.Resolve(LocStrings.DemandTable_TableOption_Critical);
            }
            else if (compliance.Equals(lang.Resolve(LocStrings.DemandComplianceType_ShouldDemand_VeryImportant)))
            {
                // The demand is very important.
                complianceImportancy = lang.Resolve(LocStrings.DemandTable_TableOption_VeryImportant);
            }
            else if (compliance.Equals(lang.Resolve(LocStrings.DemandComplianceType_ShouldDemand_Important)))
            {
                // The demand is important.
                complianceImportancy = lang.Resolve(LocStrings.DemandTable_TableOption_Important);
            }
            else if (compliance.Equals(lang.Resolve(LocStrings.DemandComplianceType_ShouldDemand_LessImportant)))
            {
                // The demand has less importance.
                complianceImportancy = lang.Resolve(LocStrings.DemandTable_TableOption_LessImportant);
            }

            // send the correct table option
            return complianceImportancy;
        }
    }
}
