/*
 * Fakes translation for tests. A resolved string is the name of the matching accepted culture, an
 * underscore, then the LocString's base text; nothing is looked up. Every locale-taking Resolve
 * and TryResolve goes through GetAcceptedLanguage, so AcceptedLanguages must be filled first. The
 * search helpers resolve one LocString per culture from GetAvailableCultures and check whether the
 * result occurs inside a given string.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using DrabeTia.Core;
using DrabeTia.Core.Managers;
using DrabeTia.Core.Models;

namespace DrabeTia.Testdata.Mocks
{
    public class LanguageManagerMock : ILanguageManager
    {
        #region Test methods
        /// <summary>
        /// Must hold at least one culture before any locale-taking overload runs. Its first entry
        /// is the fallback for every locale that matches nothing.
        /// </summary>
        public List<CultureInfo> AcceptedLanguages { get; set; }
        #endregion Test methods

        #region ILanguageManager members
        public event EventHandler LocaleChangedEvent;
        /// <summary>
        /// Fixed at InvariantCulture, whatever AcceptedLanguages holds.
        /// </summary>
        public CultureInfo UserLocale { get { return CultureInfo.InvariantCulture; } }

        public virtual void Init(IRoot aRoot) { }

        /// <summary>
        /// The overloads without a locale ignore AcceptedLanguages and any arguments, and return
        /// the base text unchanged.
        /// </summary>
        public virtual string Resolve(LocString aLocalizedString) { return aLocalizedString.BaseString; }
        public virtual string Resolve(LocString aLocalizedString, params object[] someVarArgs) { return aLocalizedString.BaseString; }

        public virtual string Resolve(CultureInfo aLocale, LocString aLocalizedString)
        {
            // With AcceptedLanguages = [es-BR], any locale gives "es-BR_" plus the base text,
            // which is the form of TestModelFactory's keys.
            string firstLanguage = GetAcceptedLanguage(aLocale);

            // The lookup always returns some entry's name, so this is empty only for an
            // InvariantCulture entry; then no prefix is added.
            if (string.IsNullOrWhiteSpace(firstLanguage))
            {
                return aLocalizedString.BaseString;
            }
            else
            {
                return firstLanguage + "_" + aLocalizedString.BaseString;
            }
        }

        public virtual string Resolve(CultureInfo aLocale, LocString aLocalizedString, params object[] someVarArgs)
        {
            return Resolve(aLocale, aLocalizedString);
        }

        public virtual string TryResolve(string aString) { return aString; }
        public virtual string TryResolve(string aString, params object[] someVarArgs) { return aString; }

        public virtual string TryResolve(CultureInfo aLocale, string aString)
        {
            string firstLanguage = GetAcceptedLanguage(aLocale);

            if (string.IsNullOrWhiteSpace(firstLanguage))
            {
                return aString;
            }
            else
            {
                return firstLanguage + "_" + aString;
            }
        }

        public virtual string TryResolve(CultureInfo aLocale, string aString, params object[] someVarArgs)
        {
            return TryResolve(aLocale, aString);
        }

        public virtual List<KeywordsForDemandType> GetKeywords(PTProcurementProject aProject, CultureInfo aLocale = null)
        {
            foreach (var kvp in aProject.Keywords)
            {
                // A null locale takes the first pair in dictionary enumeration order. Otherwise
                // the first key equal to the locale or to its parent wins, and no match returns
                // null.
                if (aLocale == null || Equals(kvp.Key, aLocale) || Equals(kvp.Key, aLocale.Parent))
                {
                    return kvp.Value;
                }
            }

            return null;
        }

        public virtual IEnumerable<CultureInfo> GetAvailableCultures()
        {
            // A new list is built on each call.
            var res = new List<CultureInfo>();
            var sv = new CultureInfo("sv-SE");
            var en = new CultureInfo("en-US");
            res.Add(sv);
            res.Add(en);
            return res;
        }

        public virtual bool StringContainsLocStringInAnyLanguage(LocString aLocalizedString, string anExpectedString, CultureInfo aSpecificCulture = null)
        {
            if (aSpecificCulture != null)
            {
                // Cultures that match no accepted language fall back to the first one, so they all
                // test the same prefixed string.
                var resolved = Resolve(aSpecificCulture, aLocalizedString);
                if (anExpectedString.Contains(resolved))
                {
                    return true;
                }
            }
            else
            {
                // Default to alla languages
                if (EnumCulturesContainingMatchingLocString(aLocalizedString, anExpectedString).Any())
                {
                    return true;
                }
            }

            return false;
        }

        public virtual IEnumerable<CultureInfo> EnumCulturesContainingMatchingLocString(LocString aLocalizedString, string anExpectedString)
        {
            // This is an iterator method, so this check and the loop run only when the result is
            // first enumerated, not at the call.
            if (aLocalizedString is null)
                throw new ArgumentNullException(nameof(aLocalizedString));

            foreach (var culture in GetAvailableCultures())
            {
                var resolved = Resolve(culture, aLocalizedString);
                if (anExpectedString.Contains(resolved))
                    yield return culture;
            }
        }
        #endregion

        /// <summary>
        /// Two full passes let an exact match beat a parent match even when the parent is listed
        /// first. With [en, en-US], locale en-US gives "en-US", while en-GB has no exact match and
        /// gives "en" through its parent. A null locale fails both passes and falls back to the
        /// first entry. An empty list throws on the index.
        /// </summary>
        private string GetAcceptedLanguage(CultureInfo aLocale)
        {
            foreach (var ci in AcceptedLanguages)
            {
                if (ci.Equals(aLocale))
                {
                    return ci.ToString();
                }
            }

            foreach (var ci in AcceptedLanguages)
            {
                if (ci.Equals(aLocale?.Parent))
                {
                    return ci.ToString();
                }
            }

            return AcceptedLanguages[0].ToString();
        }
    }
}
