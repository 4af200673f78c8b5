/*
 * Resolves localized strings for the user's locale or a given culture, and reports locale changes.
 * It lists available cultures and finds cultures whose text for a LocString matches an expected
 * string. It also builds demand-type keywords for a project.
 */
using System.Globalization;
using DrabeTia.Core.Models;

namespace DrabeTia.Core.Managers;

public interface ILanguageManager
{
    event EventHandler LocaleChangedEvent;

    CultureInfo UserLocale { get; }

    void Init(IRoot aRoot);

    /// <summary>
    /// Overloads without a CultureInfo leave the culture choice to the implementation; the params
    /// forms take extra arguments.
    /// </summary>
    string Resolve(LocString aLocalizedString);
    string Resolve(LocString aLocalizedString, params object[] someVarArgs);    
    string Resolve(CultureInfo aLocale, LocString aLocalizedString); //Normal resolve, for any string that doesn't only exist as text
    string Resolve(CultureInfo aLocale, LocString aLocalizedString, params object[] someVarArgs);

    string TryResolve(string aString); //Used for strings that can contain text only without an resource
    string TryResolve(string aString, params object[] someVarArgs);
    string TryResolve(CultureInfo aLocale, string aString);
    string TryResolve(CultureInfo aLocale, string aString, params object[] someVarArgs);

    bool StringContainsLocStringInAnyLanguage(LocString aLocalizedString, string anExpectedString, CultureInfo? aSpecificCulture = null);
    IEnumerable<CultureInfo> EnumCulturesContainingMatchingLocString(LocString aLocalizedString, string anExpectedString);
    IEnumerable<CultureInfo> GetAvailableCultures();

    /// <summary>
    /// The locale is optional and defaults to null.
    /// </summary>
    List<KeywordsForDemandType> GetKeywords(PTProcurementProject aProject, CultureInfo? aLocale = null);
}
