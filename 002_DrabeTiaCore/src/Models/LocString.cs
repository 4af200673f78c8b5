using Newtonsoft.Json;
using DrabeTia.Core.Converters;
using DrabeTia.Core.Converters.AppSettings;
using DrabeTia.Core.Interfaces;
using System;
using System.Configuration;
using System.ComponentModel;
using System.Globalization;

namespace DrabeTia.Core.Models
{
    /// <summary>
    /// Wrapper around <see cref="string"/> used for localizable strings. Use this as a marker
    /// to know that the specified string is a localized (or localizable) string in
    /// the source code.
    /// </summary>
    [JsonConverter(typeof(LocStringConverter))]
    [TypeConverter(typeof(AppSettingsLocStringTypeConverter))]
    [SettingsSerializeAs(SettingsSerializeAs.String)]
    public sealed class LocString : IEquatable<LocString>
    {
        /// <summary>
        /// Null is accepted. BaseString then stays null and ToString returns null.
        /// </summary>
        public LocString(string aBaseString) => BaseString = aBaseString;

        /// <summary>
        /// BaseString is the lookup key passed to the language manager. Equality and hashing depend
        /// on it alone, so two instances with the same text are interchangeable, for example as
        /// dictionary keys.
        /// </summary>
        public string BaseString { get; }

        /// <summary>
        /// Returns the unresolved base text, not a translation. Text shown to users must go through
        /// one of the Resolve overloads.
        /// </summary>
        public override string ToString() => BaseString;


        /// <summary>
        /// Resolves this <see cref="LocString"/> using the given <paramref name="aRoot"/>'s
        /// language manager. The current language is the one that will be used, which is
        /// something to be aware of when resolving asynchronously.
        /// </summary>
        /// <param name="aRoot">The Root instance to use.</param>
        /// <param name="someVarArgs">
        /// Optional list of any additional values that need to be formatted into the string.
        /// </param>
        /// <returns>
        /// The localized, resolved version of this <see cref="LocString"/> in the current language.
        /// </returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public string Resolve(IRoot aRoot, params object[] someVarArgs) => aRoot.LanguageManager.Resolve(this, someVarArgs);

        /// <summary>
        /// Resolves this <see cref="LocString"/> using the given <paramref name="aRoot"/>'s
        /// language manager and the given <paramref name="aLanguage"/>.
        /// </summary>
        /// <param name="aRoot">The Root instance to use.</param>
        /// <param name="aLanguage">The language to use when resolving this string.</param>
        /// <param name="someVarArgs">
        /// Optional list of any additional values that need to be formatted into the string.
        /// </param>
        /// <returns>
        /// The localized, resolved version of this <see cref="LocString"/> in the given <paramref name="aLanguage"/>.
        /// </returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public string Resolve(IRoot aRoot, CultureInfo aLanguage, params object[] someVarArgs) => aRoot.LanguageManager.Resolve(aLanguage, this, someVarArgs);

        /// <summary>
        /// Resolves this <see cref="LocString"/> using the given <paramref name="anObject"/>'s
        /// <see cref="Root"/> instance and its associated language manager. The current language is
        /// the one that will be used, which is something to be aware of when resolving asynchronously.
        /// </summary>
        /// <param name="anObject">The object to use.</param>
        /// <param name="someVarArgs">
        /// Optional list of any additional values that need to be formatted into the string.
        /// </param>
        /// <returns>
        /// The localized, resolved version of this <see cref="LocString"/> in the current language.
        /// </returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public string Resolve(IGetRoot anObject, params object[] someVarArgs) => Resolve(anObject.Root, someVarArgs);

        /// <summary>
        /// Resolves this <see cref="LocString"/> using the given <paramref name="anObject"/>'s
        /// <see cref="Root"/> instance and its associated language manager and the given <paramref name="aLanguage"/>.
        /// </summary>
        /// <param name="anObject">The object to use.</param>
        /// <param name="aLanguage">The language to use when resolving this <see cref="LocString"/>.</param>
        /// <param name="someVarArgs">
        /// Optional list of any additional values that need to be formatted into the string.
        /// </param>
        /// <returns>
        /// The localized, resolved version of this <see cref="LocString"/> in the given <paramref name="aLanguage"/>.
        /// </returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public string Resolve(IGetRoot anObject, CultureInfo aLanguage, params object[] someVarArgs) => Resolve(anObject.Root, aLanguage, someVarArgs);

        /// <summary>
        /// Resolves this <see cref="LocString"/> using the given <paramref name="anObject"/>'s
        /// <see cref="Root"/> instance and its associated language manager. The current language is
        /// the one that will be used, which is something to be aware of when resolving asynchronously.
        /// </summary>
        /// <param name="anObject">The object to use.</param>
        /// <param name="someVarArgs">
        /// Optional list of any additional values that need to be formatted into the string.
        /// </param>
        /// <returns>
        /// The localized, resolved version of this <see cref="LocString"/> in the current language.
        /// </returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public string Resolve(IGetRootRedirector anObject, params object[] someVarArgs) => Resolve(anObject.GetRoot(), someVarArgs);

        /// <summary>
        /// Resolves this <see cref="LocString"/> using the given <paramref name="anObject"/>'s
        /// <see cref="Root"/> instance and its associated language manager and the given <paramref name="aLanguage"/>.
        /// </summary>
        /// <param name="anObject">The object to use.</param>
        /// <param name="aLanguage">The language to use when resolving this <see cref="LocString"/>.</param>
        /// <param name="someVarArgs">
        /// Optional list of any additional values that need to be formatted into the string.
        /// </param>
        /// <returns>
        /// The localized, resolved version of this <see cref="LocString"/> in the given <paramref name="aLanguage"/>.
        /// </returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public string Resolve(IGetRootRedirector anObject, CultureInfo aLanguage, params object[] someVarArgs) => Resolve(anObject.GetRoot(), aLanguage, someVarArgs);


        /// <summary>
        /// Value equality on BaseString using string ==, which is ordinal and case-sensitive.
        /// "Title" and "title" are different keys.
        /// </summary>
        public bool Equals(LocString anOtherLocString)
        {
            if (anOtherLocString is null)
            {
                return false;
            }
            // Shortcut for the same instance before the string comparison.
            if (ReferenceEquals(this, anOtherLocString))
            {
                return true;
            }
            // Two instances whose BaseString is null both compare equal here.
            return BaseString == anOtherLocString.BaseString;
        }

        /// <summary>
        /// A plain string with the same text is not equal, because the as-cast yields null and
        /// Equals(LocString) returns false for null.
        /// </summary>
        public override bool Equals(object anOtherObject) => Equals(anOtherObject as LocString);

        /// <summary>
        /// Handles null on the left so "x == null" never throws. Two null references are equal, and
        /// a null reference never equals a non-null instance, even one wrapping a null BaseString.
        /// </summary>
        public static bool operator ==(LocString aLocString, LocString anOtherLocString)
        {
            if (aLocString is null)
            {
                return anOtherLocString is null;
            }
            return aLocString.Equals(anOtherLocString);
        }

        /// <summary>
        /// Defined through == so both operators always agree.
        /// </summary>
        public static bool operator !=(LocString aLocString, LocString anOtherLocString) => !(aLocString == anOtherLocString);

        /// <summary>
        /// Returns 0 for a null BaseString, so instances that Equals treats as equal also hash
        /// alike.
        /// </summary>
        public override int GetHashCode() => BaseString?.GetHashCode() ?? 0;
    }
}
