using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Resources;
using DrabeTia.Core.Helpers;
using DrabeTia.Core.Localization;
using DrabeTia.Core.Models;
using DrabeTia.Core.Properties;

namespace DrabeTia.Core.Managers
{
    /// <summary>
    /// Resolves LocStrings and raw strings against the application's resource set and tells
    /// listeners when the user locale setting changes. Init must run before any Resolve, TryResolve
    /// or culture lookup, since the resource manager is only created there.
    /// </summary>
    public class LanguageManager : ILanguageManager
    {
        private IRoot         _root;
        private ResourceManager _resourceManager;
        private CultureInfo   _userLocale;
        private System.Collections.IEnumerable _availableCultures;
        #region ILanguageManager implementation
        public event   EventHandler LocaleChangedEvent;
        public CultureInfo          UserLocale => _userLocale;
        #endregion ILanguageManager implementation
        
        public LanguageManager()
        {
            // Holds until Init runs, after which the locale from AppSettings replaces it.
            _userLocale = CultureInfo.CurrentUICulture;
        }
        public void Init(IRoot aRoot)
        {
            _root          = aRoot;
            _resourceManager = new ResourceManager(
                _root.ApplicationViewModel.AppSettings.LocalizationResourceBaseName, 
                _root.ApplicationViewModel.AppSettings.LocalizationResourceAssembly);
            
            // The handler filters on the property name, so other settings changes are ignored
            // here.
            _root.ApplicationViewModel.AppSettings.PropertyChanged += HandleChangedLocale;
            _userLocale = _root.ApplicationViewModel.AppSettings.UserLocale;
        }
        public string Resolve(LocString aLocalizedString            ) { return Resolve(_userLocale, aLocalizedString           ); }
        public string Resolve(LocString aLocalizedString, params object[] someVarArgs)
        {
            return Resolve(_userLocale, aLocalizedString, someVarArgs);
        }
        /// <summary>
        /// A missing key yields the key itself prefixed with "!!", never null, so gaps in a
        /// translation show up on screen instead of failing.
        /// </summary>
        public string Resolve(CultureInfo aLocale, LocString aLocalizedString            ) { return _resourceManager.GetString(aLocalizedString.BaseString, aLocale) ?? "!!"+aLocalizedString.BaseString; }
        public string Resolve(CultureInfo aLocale, LocString aLocalizedString, params object[] someVarArgs)
        {
            // Without arguments the resource text is returned as is, so braces in it are never run
            // through String.Format.
            if(someVarArgs==null || someVarArgs.Length==0)
            {
                return Resolve(aLocale, aLocalizedString);
            }
            else
            {
                // The caller's array is overwritten in place: nested LocStrings become resolved
                // text in the same locale and stay replaced after the call.
                for(int i=0; i<someVarArgs.Length; i++)        // Support nested LocStrings inside the input args.
                {
                    if(someVarArgs[i] is LocString aLocString) someVarArgs[i] = Resolve(aLocale, aLocString);
                }
                
                var resultString = Resolve(aLocale, aLocalizedString);
                // Formatting uses the target locale, so numbers and dates in arguments follow that
                // culture too. A resource with more placeholders than arguments makes
                // String.Format throw a FormatException.
                return String.Format(aLocale, resultString, someVarArgs);
            }
        }
        
        /// <summary> Store the actual string in TryResolve instead of a LocalizedString and translate, when culture switches. </summary>
        public string TryResolve(string aString                                        )  { return TryResolve(_userLocale, aString                         ); }
        public string TryResolve(string aString, params object[] someVarArgs) 
        {
            return TryResolve(_userLocale, aString, someVarArgs);
        }
        /// <summary>
        /// Unlike Resolve, an unknown key falls back to the input text unchanged, so plain text
        /// passes through untouched.
        /// </summary>
        public string TryResolve(CultureInfo aLocale,   string  aString               ) { return _resourceManager.GetString(aString, aLocale)             ?? aString; }
        public string TryResolve(CultureInfo aLocale,   string  aString, params object[] someVarArgs)
        {
            if(someVarArgs==null || someVarArgs.Length==0)
            {
                return TryResolve(aLocale, aString);
            }
            else
            {
                for(int i=0; i<someVarArgs.Length; i++)        // Support nested LocStrings inside the input args.
                {
                    // Nested LocStrings still go through Resolve, so a missing key among them
                    // shows up with the "!!" prefix.
                    if(someVarArgs[i] is LocString aLocString) someVarArgs[i] = Resolve(aLocale, aLocString);
                }
                
                var resultString = TryResolve(aLocale, aString);
                return String.Format(aLocale, resultString, someVarArgs);
            }
        }
        
        /// If you already have a ProcurementProject, try to find the optional preloaded keywords list.
        /// (This method is a bit of a simulacrum of the json data/objects model, since we need the LanguageManager in all aspects of DrabeTias)
        public List<KeywordsForDemandType> GetKeywords(PTProcurementProject aProject, CultureInfo aLocale=null)
        {
            // Lookup order is the exact culture first, then its parent (da-DK to da), then the
            // project's first language. A null locale skips straight to the project language.
            if(aLocale!=null && aProject.Keywords.ContainsKey(aLocale))
            {
                return aProject.Keywords[aLocale];
            }
            var aLocaleParent = aLocale?.Parent;
            // The invariant culture is the parent of a neutral culture and prints as an empty
            // string, so it is skipped here.
            if(!string.IsNullOrEmpty(aLocaleParent?.ToString()) && aProject.Keywords.ContainsKey(aLocaleParent))
            {
                return aProject.Keywords[aLocaleParent];
            }
            // Throws if ProjectLanguages is empty. Returns null when none of the three keys has
            // keywords.
            var aProjectLanguage = aProject.ProjectLanguages[0];           // if your culture select is Danish(da-DK) while project is in Danish, your keywords are most likely in "da" or "da-DK"
            if(aProject.Keywords.ContainsKey(aProjectLanguage))
            {
                return aProject.Keywords[aProjectLanguage];
            }

            return null;
        }
        
        public bool StringContainsLocStringInAnyLanguage(LocString aLocalizedString, string anExpectedString, CultureInfo aSpecificCulture=null)
        {
            if(aSpecificCulture!=null)
            {
                var localizedString = Resolve(aSpecificCulture, aLocalizedString);
                // A substring match counts, so an empty localized string matches any expected
                // string.
                if(anExpectedString.Contains(localizedString)) return true;
            }
            else     // aSpecificCulture==null
            {
                if(EnumCulturesContainingMatchingLocString(aLocalizedString, anExpectedString).Any()) return true;
            }

            return false;
        }
        /// <summary>
        /// A lazy iterator, so the null check and the culture scan run only on first enumeration,
        /// not at the call. Throws if aLocalizedString is null.
        /// </summary>
        public IEnumerable<CultureInfo>  EnumCulturesContainingMatchingLocString(LocString aLocalizedString, string anExpectedString)
        {
            if(aLocalizedString==null) throw _root.ExceptionFactory.CreateException<NullReferenceException>(LocStrings.Exception_NullReference);

            // The culture list is computed once and cached. Later resource changes are not picked
            // up.
            if(_availableCultures==null) _availableCultures = GetAvailableCultures();
            foreach (CultureInfo culture in _availableCultures)
            {
                var localizedString = Resolve(culture, aLocalizedString);
                if(anExpectedString.Contains(localizedString)) 
                    yield return culture;
            }
        }

        
        /// <summary>
        /// Filters for the cultures, other than the invariant one, for which the application has its own localization resources.
        /// Ensures that the default application locale is among them.
        /// </summary>
        public IEnumerable<CultureInfo>  GetAvailableCultures()
        {
            var availableCultures = new List<CultureInfo>();
            foreach(var culture in CultureInfo.GetCultures(CultureTypes.AllCultures))            // Go through all supported cultures and determine WHICH our application localization can support (per AppSettings.LocalizationResourceAssembly)
            {
                try
                {
                    if(culture.Equals(CultureInfo.InvariantCulture)) continue;                   // "" (empty string) is the invariant language. It is always available, but we skip it here
                    // createIfNotExists loads the set from the resource assembly when it is not
                    // cached yet.
                    if( _resourceManager.GetResourceSet(culture, createIfNotExists: true, tryParents: false) != null)     // tryParents: false, so only the culture's own resources count, not those of its parent.
                        availableCultures.Add(culture);
                }
                catch(CultureNotFoundException){ }
            }

            // Throws when the configured default locale has no resources of its own, so a missing
            // neutral resource set surfaces here.
            AssertHelpers.Ensure<CultureNotFoundException>(_root, availableCultures.Contains(_root.ApplicationViewModel.AppSettings.DefaultAppLocale), LocStrings.Exception_MissingLocalizationCulture);

            return availableCultures;
        }
        
        /// <summary>
        /// From what I can see, Localized static strings are meant to be STATIC, NOT bindable. Partly solved by changing
        /// our localization implementation a little bit.
        /// </summary>
        void HandleChangedLocale(object aSender, System.ComponentModel.PropertyChangedEventArgs someArgs)
        {
            // Only UserLocale changes matter. Any other settings property returns at once.
            if(someArgs.PropertyName != nameof(IAppSettings.UserLocale)) return;
            _userLocale = _root.ApplicationViewModel.AppSettings.UserLocale;

            var staticStringsClass      = _root.ApplicationViewModel.AppSettings.LocalizedStaticStringsClass;
            // The settings class must expose a static "Default" property and a
            // NotifyPropertyChanged(string) method. If either is absent, this throws a
            // NullReferenceException.
            var staticStringsSingleton  = staticStringsClass.GetProperty("Default").GetValue(null, null);
            var propertyChangedCallback = staticStringsClass.GetMethod("NotifyPropertyChanged");
            
            foreach(var property in staticStringsClass.GetProperties())
            {
                if(property.PropertyType == typeof(string))
                {
                    // Raises a change for each string property, so bound static texts re-read in
                    // the new locale.
                    propertyChangedCallback.Invoke(staticStringsSingleton, new [] {property.Name});           // Notify that every string property has changed.
                }
            }
            
            // Sender is this manager and the event args are null, so handlers must not read the
            // args.
            LocaleChangedEvent?.Invoke(this, null);
        }
    }
}
