/*
 * Builds the locale combo-box options and checks locale support, both from the AppLocales list in
 * the application settings. Each allowed culture name is matched by reflection to a LocStrings
 * property, which supplies its label.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Reflection;
using DrabeTia.Core.Localization;
using DrabeTia.Core.Models;
using DrabeTia.Core.Properties;
using DrabeTia.Core.ViewModels.Forms.Fields;

namespace DrabeTia.Core.Helpers
{
    
    public class LocalizationHelpers
    {
        private IRoot _root;

        
        public LocalizationHelpers(IRoot aRoot)
        {
            this._root = aRoot;
        }

        
        public ObservableCollection<ComboBoxItemViewModel> GetLocaleComboBoxOptions()
        {
            ObservableCollection<ComboBoxItemViewModel> allowedAppLocales = new ObservableCollection<ComboBoxItemViewModel>();

            // Retrieve a type reference to the static LocStrings class.
            var type = typeof(LocStrings);
            // Retrieve all locales which are allowed by the application settings.
            var allowedCultureStrings = _root.ApplicationViewModel.AppSettings.AppLocales;

            foreach (string cultureString in allowedCultureStrings)
            {
                // The CultureInfo constructor throws CultureNotFoundException for a culture name
                // that .NET does not recognise.
                CultureInfo cultureInfo = new CultureInfo(cultureString);
                // The property name is the culture name with dashes swapped for underscores, so
                // "en-US" looks up Locale_en_US. If no such property exists, the ?. call leaves
                // Label null.
                string pName = "Locale_" + cultureInfo.Name.Replace('-', '_');

                PropertyInfo pInfo = type.GetProperty(pName, BindingFlags.Static | BindingFlags.Public | BindingFlags.FlattenHierarchy);

                var vm = new ComboBoxItemViewModel()
                {
                    Label = (LocString)pInfo?.GetValue(null),
                    Data = cultureInfo
                };

                allowedAppLocales.Add(vm);
            }

            return allowedAppLocales;
        }

        
        public bool IsSupportedAppLocale(CultureInfo aCulture, IAppSettings someAppSettings = null)
        {
            // When no settings are passed, the root's application settings supply the list. The
            // comparison with Name is exact and case-sensitive, so "en-us" does not match "en-US".
            IEnumerable<string> allowedCultureStrings = (someAppSettings ?? _root.ApplicationViewModel.AppSettings.AppSettings).AppLocales;

            foreach (string appCulture in allowedCultureStrings)
            {
                if (aCulture.Name == appCulture)
                {
                    return true;
                }
            }

            return false;
        }
    }
}
