/*
 * Builds a fixed catalog of currency descriptions, each one a sealed nested subclass of
 * CurrencyInfo. Each subclass passes its English name, localized name, code, symbol, number and
 * culture to the base constructor, which stores them in read-only fields exposed through Get
 * methods. Initializing the static AllCurrencies list creates one instance per entry, and creating
 * each instance runs that subclass's static initializers for its LocString and CultureInfo. The
 * three static lookups scan that list in order with exact equality and return the first match or
 * null. Each subclass also repeats its values as public constants, and the literals in its base
 * call and in those constants must be kept equal by hand.
 */
using DrabeTia.Core.Localization;
using DrabeTia.Core.Models;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace DrabeTia.Core.Data
{
    public abstract partial class CurrencyInfo
    {
        /// <summary>
        /// Compared with == by GetCurrencyByCode, so matching is ordinal and case-sensitive; every
        /// listed code is three upper-case letters, so a lookup with "usd" finds nothing.
        /// </summary>
        private readonly string _code;
        /// <summary>
        /// Free-form English text matched exactly by GetCurrencyByName; some listed names contain
        /// commas, accented letters or a typographic apostrophe, and nothing here normalizes them
        /// before comparing.
        /// </summary>
        private readonly string _name;
        /// <summary>
        /// Display text only and not a lookup key: many entries carry the same symbol, for example
        /// "$" appears on more than twenty of them, so a symbol alone cannot identify a currency.
        /// </summary>
        private readonly string _symbol;
        /// <summary>
        /// Receives the value of the subclass's static NameLocalized property, so every instance of
        /// one subclass holds the value read when that subclass was initialized.
        /// </summary>
        private readonly LocString _nameLocalized;
        /// <summary>
        /// A CultureInfo made with new is not read-only, and all instances of a subclass receive
        /// that subclass's single static Culture object, so changing its NumberFormat or other
        /// settings would be seen by every holder of it.
        /// </summary>
        private readonly CultureInfo _culture;
        /// <summary>
        /// Held as an int, so leading zeros of three-digit numeric codes are dropped: ALL keeps 8
        /// rather than 008, while AED keeps 784 unchanged.
        /// </summary>
        private readonly int _number = -1;

        /// <summary>
        /// Stores the six arguments unchanged with no validation; a null or empty value is kept as
        /// given and only shows up later through the Get methods and the lookups. Subclasses call
        /// it from their primary-constructor base clause, passing their own static NameLocalized
        /// and Culture, which are initialized before those properties are first read.
        /// </summary>
        public CurrencyInfo(
            string aName,
            LocString aNameLocalized,
            string aCode,
            string aSymbol,
            int aNumber,
            CultureInfo aCulture)
        {
            _name = aName;
            _nameLocalized = aNameLocalized;
            _code = aCode;
            _symbol = aSymbol;
            _number = aNumber;
            _culture = aCulture;
        }

        /// <summary>
        /// Returns the code from the base call; it equals the subclass's Code constant only as long
        /// as the base-call literal and the constant are kept identical.
        /// </summary>
        public string GetCode() => _code;
        /// <summary>
        /// Returns the English name from the base call; the localized form is the separate
        /// LocString returned by GetNameLocalized.
        /// </summary>
        public string GetName() => _name;
        /// <summary>
        /// For the listed entries the value lies between 8 (ALL) and 997 (USN); no entry uses zero
        /// or a negative number.
        /// </summary>
        public int GetNumber() => _number;
        /// <summary>
        /// Returns the stored LocString as received; this class does nothing to turn it into text.
        /// </summary>
        public LocString GetNameLocalized() => _nameLocalized;
        /// <summary>
        /// The culture's own NumberFormat.CurrencySymbol is a separate value: formatting an amount
        /// with the "C" format and GetCulture() uses the culture's symbol, not the string returned
        /// here.
        /// </summary>
        public string GetSymbol() => _symbol;
        /// <summary>
        /// Several subclasses name the same culture, yet each creates its own CultureInfo object,
        /// so compare results by Name rather than by reference.
        /// </summary>
        public CultureInfo GetCulture() => _culture;

        /// <summary>
        /// Initialized with CurrencyInfo's static fields, creating 165 instances in code order.
        /// Creating each instance runs that subclass's static initializers, including its
        /// LocStrings read and its CultureInfo construction, so if any one of them throws, the
        /// whole list is never built and the failure surfaces as a TypeInitializationException. The
        /// readonly modifier fixes only the reference: any caller can still add, remove or clear
        /// entries, and the lookups see those changes immediately. Only instances held in this list
        /// can be found by the lookups, and list order decides which entry they return if two ever
        /// match.
        /// </summary>
        public static readonly List<CurrencyInfo> AllCurrencies =
        [
            new AED(),
            new AFN(),
            new ALL(),
            new AMD(),
            new AOA(),
            new ARS(),
            new AUD(),
            new AWG(),
            new AZN(),
            new BAM(),
            new BBD(),
            new BDT(),
            new BHD(),
            new BIF(),
            new BMD(),
            new BND(),
            new BOB(),
            new BOV(),
            new BRL(),
            new BSD(),
            new BTN(),
            new BWP(),
            new BYN(),
            new BZD(),
            new CAD(),
            new CDF(),
            new CHE(),
            new CHF(),
            new CHW(),
            new CLF(),
            new CLP(),
            new CNY(),
            new COP(),
            new COU(),
            new CRC(),
            new CUP(),
            new CVE(),
            new CZK(),
            new DJF(),
            new DKK(),
            new DOP(),
            new DZD(),
            new EGP(),
            new ERN(),
            new ETB(),
            new EUR(),
            new FJD(),
            new FKP(),
            new GBP(),
            new GEL(),
            new GHS(),
            new GIP(),
            new GMD(),
            new GNF(),
            new GTQ(),
            new GYD(),
            new HKD(),
            new HNL(),
            new HTG(),
            new HUF(),
            new IDR(),
            new ILS(),
            new INR(),
            new IQD(),
            new IRR(),
            new ISK(),
            new JMD(),
            new JOD(),
            new JPY(),
            new KES(),
            new KGS(),
            new KHR(),
            new KMF(),
            new KPW(),
            new KRW(),
            new KWD(),
            new KYD(),
            new KZT(),
            new LAK(),
            new LBP(),
            new LKR(),
            new LRD(),
            new LSL(),
            new LYD(),
            new MAD(),
            new MDL(),
            new MGA(),
            new MKD(),
            new MMK(),
            new MNT(),
            new MOP(),
            new MRU(),
            new MUR(),
            new MVR(),
            new MWK(),
            new MXN(),
            new MXV(),
            new MYR(),
            new MZN(),
            new NAD(),
            new NGN(),
            new NIO(),
            new NOK(),
            new NPR(),
            new NZD(),
            new OMR(),
            new PAB(),
            new PEN(),
            new PGK(),
            new PHP(),
            new PKR(),
            new PLN(),
            new PYG(),
            new QAR(),
            new RON(),
            new RSD(),
            new RUB(),
            new RWF(),
            new SAR(),
            new SBD(),
            new SCR(),
            new SDG(),
            new SEK(),
            new SGD(),
            new SHP(),
            new SLE(),
            new SOS(),
            new SRD(),
            new SSP(),
            new STN(),
            new SYP(),
            new SZL(),
            new THB(),
            new TJS(),
            new TMT(),
            new TND(),
            new TOP(),
            new TRY(),
            new TTD(),
            new TWD(),
            new TZS(),
            new UAH(),
            new UGX(),
            new USD(),
            new USN(),
            new UYI(),
            new UYU(),
            new UZS(),
            new VED(),
            new VES(),
            new VND(),
            new VUV(),
            new WST(),
            new XAF(),
            new XCD(),
            new XCG(),
            new XDR(),
            new XOF(),
            new XPF(),
            new XSU(),
            new XUA(),
            new YER(),
            new ZAR(),
            new ZMW(),
            new ZWG()
        ];

        /// <summary>
        /// Linear scan using ordinal, case-sensitive ==, returning the first match or null.
        /// Example: "EUR" is found after skipping the 45 entries before it, while "eur", " EUR" or
        /// null compares against every entry and returns null.
        /// </summary>
        public static CurrencyInfo GetCurrencyByCode(string aCurrencyCode)
            => AllCurrencies.FirstOrDefault(info => info.GetCode() == aCurrencyCode);

        /// <summary>
        /// Same scan over the English names, with no case folding or Unicode normalization:
        /// "Peruvian Sol" misses the entry spelled "Peruvian sol", and a name typed with a straight
        /// apostrophe or an unaccented letter misses entries written with a typographic apostrophe
        /// or an accent.
        /// </summary>
        public static CurrencyInfo GetCurrencyByName(string aCurrencyName)
            => AllCurrencies.FirstOrDefault(info => info.GetName() == aCurrencyName);

        /// <summary>
        /// Same scan over the numbers; 8 finds ALL, and so does the text "008" once it has been
        /// parsed to an int, while 0 or -1 matches no listed entry and returns null.
        /// </summary>
        public static CurrencyInfo GetCurrencyByNumber(int aCurrencyNumber)
            => AllCurrencies.FirstOrDefault(info => info.GetNumber() == aCurrencyNumber);

        /// <summary>
        /// UAE (AED)
        /// </summary>
        public sealed class AED() : CurrencyInfo("United Arab Emirates Dirham", NameLocalized, "AED", "د.إ", 784, Culture)
        {
            /// <summary>
            /// Name, Code, Symbol and Number repeat the literals in the base call instead of being
            /// read from it, so editing only one copy makes GetName() and the other getters
            /// disagree with these constants; each nested class follows this same pairing.
            /// </summary>
            public const string Name = "United Arab Emirates Dirham";
            /// <summary>
            /// Because these are const, their values are compiled into any assembly that reads
            /// them, so a change here reaches other assemblies only after they are rebuilt.
            /// </summary>
            public const string Code = "AED";
            /// <summary>
            /// Symbol literals outside ASCII rely on the source file being saved and read in a
            /// Unicode encoding; the trailing comment gives the same text as character references.
            /// </summary>
            public const string Symbol = "د.إ"; //&#1583;.&#1573;
            /// <summary>
            /// GetCurrencyByNumber(784) matches here on its first comparison, because AED is the
            /// first list entry and wins any tie with a later entry.
            /// </summary>
            public const int Number = 784;

            /// <summary>
            /// Evaluated once, when AED's static initialization runs, which happens no later than
            /// the moment AllCurrencies creates its AED entry; every AED instance then gets this
            /// same value.
            /// </summary>
            public static LocString NameLocalized { get; } = LocStrings.Currency_AED;
            /// <summary>
            /// Created once with the CultureInfo(string) constructor, which may apply user
            /// overrides and throws CultureNotFoundException for a name it cannot accept; such a
            /// throw here would stop AllCurrencies from being built.
            /// </summary>
            public static CultureInfo Culture { get; } = new("ar-AE");
        }

        /// <summary>
        /// Afghanastan (AFN)
        /// </summary>
        public sealed class AFN() : CurrencyInfo("Afghan Afghani", NameLocalized, "AFN", "؋", 971, Culture)
        {
            public const string Name = "Afghan Afghani";
            public const string Code = "AFN";
            public const string Symbol = "؋"; // &#1547;
            /// <summary>
            /// GetCurrencyByNumber(971) reaches this entry second, after comparing against AED's
            /// 784.
            /// </summary>
            public const int Number = 971;

            public static LocString NameLocalized { get; } = LocStrings.Currency_AFN;
            public static CultureInfo Culture { get; } = new("fa-AF");
        }

        /// <summary>
        /// Albania (ALL)
        /// </summary>
        public sealed class ALL() : CurrencyInfo("Albanian Lek", NameLocalized, "ALL", "Lek", 8, Culture)
        {
            public const string Name = "Albanian Lek";
            public const string Code = "ALL";
            public const string Symbol = "Lek"; // 76&#101;&#107;
            /// <summary>
            /// Stored as 8, so formatting GetNumber() back into three digits needs a format such as
            /// "D3", which yields "008".
            /// </summary>
            public const int Number = 8;

            public static LocString NameLocalized { get; } = LocStrings.Currency_ALL;
            public static CultureInfo Culture { get; } = new("sq-AL");
        }

        /// <summary>
        /// Armenia (AMD)
        /// </summary>
        public sealed class AMD() : CurrencyInfo("Armenian Dram", NameLocalized, "AMD", "֏", 51, Culture)
        {
            public const string Name = "Armenian Dram";
            public const string Code = "AMD";
            public const string Symbol = "֏"; // &#1423;
            /// <summary>
            /// Like ALL, this small number loses its leading zero; 51.ToString("D3") gives "051".
            /// </summary>
            public const int Number = 51;

            public static LocString NameLocalized { get; } = LocStrings.Currency_AMD;
            public static CultureInfo Culture { get; } = new("hy-AM");
        }

        /// <summary>
        /// Angola (AOA)
        /// </summary>
        public sealed class AOA() : CurrencyInfo("Angolan Kwanza", NameLocalized, "AOA", "Kz", 973, Culture)
        {
            public const string Name = "Angolan Kwanza";
            public const string Code = "AOA";
            public const string Symbol = "Kz"; // 75&#122;
            public const int Number = 973;

            public static LocString NameLocalized { get; } = LocStrings.Currency_AOA;
            /// <summary>
            /// The culture supplies formatting data only; its currency symbol is never read by this
            /// class, and GetSymbol() still returns "Kz".
            /// </summary>
            public static CultureInfo Culture { get; } = new("pt-PT");
        }

        /// <summary>
        /// Argentina (ARS)
        /// </summary>
        public sealed class ARS() : CurrencyInfo("Argentine Peso", NameLocalized, "ARS", "$", 32, Culture)
        {
            public const string Name = "Argentine Peso";
            public const string Code = "ARS";
            /// <summary>
            /// "$" is shared with many other entries, among them AUD, CAD, MXN and USD, so any
            /// display that shows only GetSymbol() cannot tell these apart.
            /// </summary>
            public const string Symbol = "$";
            public const int Number = 32;

            public static LocString NameLocalized { get; } = LocStrings.Currency_ARS;
            public static CultureInfo Culture { get; } = new("es-AR");
        }

        /// <summary>
        /// Australia (AUD)
        /// </summary>
        public sealed class AUD() : CurrencyInfo("Australian Dollar", NameLocalized, "AUD", "$", 36, Culture)
        {
            public const string Name = "Australian Dollar";
            public const string Code = "AUD";
            /// <summary>
            /// Same "$" as ARS; only the code, name or number separates this entry from the other
            /// dollar entries.
            /// </summary>
            public const string Symbol = "$";
            public const int Number = 36;

            public static LocString NameLocalized { get; } = LocStrings.Currency_AUD;
            public static CultureInfo Culture { get; } = new("en-AU");
        }

        /// <summary>
        /// Aruba (AWG)
        /// </summary>
        public sealed class AWG() : CurrencyInfo("Aruban Florin", NameLocalized, "AWG", "ƒ", 533, Culture)
        {
            public const string Name = "Aruban Florin";
            public const string Code = "AWG";
            public const string Symbol = "ƒ"; // &#402;
            public const int Number = 533;

            public static LocString NameLocalized { get; } = LocStrings.Currency_AWG;
            /// <summary>
            /// A name with no region subtag describes a language rather than a country, so
            /// region-specific objects such as RegionInfo cannot be built from this culture.
            /// </summary>
            public static CultureInfo Culture { get; } = new("pap");
        }

        /// <summary>
        /// Azerbaijan (AZN)
        /// </summary>
        public sealed class AZN() : CurrencyInfo("Azerbaijanian Manat", NameLocalized, "AZN", "₼", 944, Culture)
        {
            public const string Name = "Azerbaijanian Manat";
            public const string Code = "AZN";
            public const string Symbol = "₼"; // &#8380;
            public const int Number = 944;

            public static LocString NameLocalized { get; } = LocStrings.Currency_AZN;
            /// <summary>
            /// The culture name has three parts, with a script subtag between language and region;
            /// code that splits culture names on hyphens must allow for that.
            /// </summary>
            public static CultureInfo Culture { get; } = new("az-Latn-AZ");
        }

        /// <summary>
        /// BAM (BAM)
        /// </summary>
        public sealed class BAM() : CurrencyInfo("Bosnia and Herzegovina Convertible Mark", NameLocalized, "BAM", "KM", 977, Culture)
        {
            /// <summary>
            /// At 39 characters this is the longest English name in the list, which matters when
            /// sizing a column for GetName().
            /// </summary>
            public const string Name = "Bosnia and Herzegovina Convertible Mark";
            public const string Code = "BAM";
            public const string Symbol = "KM";
            public const int Number = 977;

            public static LocString NameLocalized { get; } = LocStrings.Currency_BAM;
            /// <summary>
            /// Another three-part culture name, carrying a script subtag like AZN's.
            /// </summary>
            public static CultureInfo Culture { get; } = new("bs-Cyrl-BA");
        }

        /// <summary>
        /// Barbados (BBD)
        /// </summary>
        public sealed class BBD() : CurrencyInfo("Barbadian Dollar", NameLocalized, "BBD", "$", 52, Culture)
        {
            public const string Name = "Barbadian Dollar";
            public const string Code = "BBD";
            public const string Symbol = "$";
            /// <summary>
            /// GetNumber() returns the copy of 52 from the base call, not this constant, so the two
            /// must be changed together.
            /// </summary>
            public const int Number = 52;

            public static LocString NameLocalized { get; } = LocStrings.Currency_BBD;
            public static CultureInfo Culture { get; } = new("en-BB");
        }

        /// <summary>
        /// Bangladesh (BDT)
        /// </summary>
        public sealed class BDT() : CurrencyInfo("Bangladeshi Taka", NameLocalized, "BDT", "Tk", 50, Culture)
        {
            public const string Name = "Bangladeshi Taka";
            public const string Code = "BDT";
            /// <summary>
            /// A plain letter abbreviation; GetSymbol() returns whatever text the base call passed,
            /// with no fallback to the code.
            /// </summary>
            public const string Symbol = "Tk";
            public const int Number = 50;

            public static LocString NameLocalized { get; } = LocStrings.Currency_BDT;
            public static CultureInfo Culture { get; } = new("bn-BD");
        }

        /// <summary>
        /// Bahraini (BHD)
        /// </summary>
        public sealed class BHD() : CurrencyInfo("Bahraini Dinar", NameLocalized, "BHD", "BD", 48, Culture)
        {
            public const string Name = "Bahraini Dinar";
            public const string Code = "BHD";
            public const string Symbol = "BD";
            public const int Number = 48;

            public static LocString NameLocalized { get; } = LocStrings.Currency_BHD;
            /// <summary>
            /// The symbol is Latin text while the culture is a different language; the class stores
            /// both as given and never checks one against the other.
            /// </summary>
            public static CultureInfo Culture { get; } = new("ar-BH");
        }

        /// <summary>
        /// Burundi (BIF)
        /// </summary>
        public sealed class BIF() : CurrencyInfo("Burundian Franc", NameLocalized, "BIF", "FBu", 108, Culture)
        {
            public const string Name = "Burundian Franc";
            public const string Code = "BIF";
            /// <summary>
            /// Symbol lengths across the list run from one character up to five ("F.CFA"), so
            /// fixed-width layouts cannot assume a single size.
            /// </summary>
            public const string Symbol = "FBu";
            public const int Number = 108;

            public static LocString NameLocalized { get; } = LocStrings.Currency_BIF;
            public static CultureInfo Culture { get; } = new("en-BI");
        }

        /// <summary>
        /// Bermuda (BMD)
        /// </summary>
        public sealed class BMD() : CurrencyInfo("Bermudian Dollar", NameLocalized, "BMD", "$", 60, Culture)
        {
            public const string Name = "Bermudian Dollar";
            public const string Code = "BMD";
            public const string Symbol = "$";
            public const int Number = 60;

            public static LocString NameLocalized { get; } = LocStrings.Currency_BMD;
            /// <summary>
            /// Lookups never consult the culture, so entries that share a culture still remain
            /// distinct through their codes.
            /// </summary>
            public static CultureInfo Culture { get; } = new("en-BM");
        }

        /// <summary>
        /// Brunei (BND)
        /// </summary>
        public sealed class BND() : CurrencyInfo("Bruneian Dollar", NameLocalized, "BND", "$", 96, Culture)
        {
            public const string Name = "Bruneian Dollar";
            public const string Code = "BND";
            /// <summary>
            /// Another "$" entry; code that groups entries by symbol will put this one with ARS,
            /// USD and the rest.
            /// </summary>
            public const string Symbol = "$";
            public const int Number = 96;

            public static LocString NameLocalized { get; } = LocStrings.Currency_BND;
            public static CultureInfo Culture { get; } = new("ms-BN");
        }

        /// <summary>
        /// Bolivia (BOB)
        /// </summary>
        public sealed class BOB() : CurrencyInfo("Bolivian Boliviano", NameLocalized, "BOB", "$b", 68, Culture)
        {
            public const string Name = "Bolivian Boliviano";
            public const string Code = "BOB";
            /// <summary>
            /// "$b" is also BOV's symbol, so these two entries share their display text.
            /// </summary>
            public const string Symbol = "$b";
            public const int Number = 68;

            public static LocString NameLocalized { get; } = LocStrings.Currency_BOB;
            /// <summary>
            /// BOV names the same culture, but each class builds its own CultureInfo object from
            /// the name.
            /// </summary>
            public static CultureInfo Culture { get; } = new("es-BO");
        }

        /// <summary>
        /// Bolivia (BOV)
        /// </summary>
        public sealed class BOV() : CurrencyInfo("Bolivian MVDOL", NameLocalized, "BOV", "$b", 984, Culture)
        {
            public const string Name = "Bolivian MVDOL";
            public const string Code = "BOV";
            public const string Symbol = "$b";
            /// <summary>
            /// With the same symbol and culture as BOB, this entry differs only in code, name and
            /// number: GetCurrencyByNumber(984) returns it, while 68 returns BOB.
            /// </summary>
            public const int Number = 984;

            public static LocString NameLocalized { get; } = LocStrings.Currency_BOV;
            public static CultureInfo Culture { get; } = new("es-BO");
        }

        /// <summary>
        /// Brazil (BRL)
        /// </summary>
        public sealed class BRL() : CurrencyInfo("Brazilian Real", NameLocalized, "BRL", "R$", 986, Culture)
        {
            public const string Name = "Brazilian Real";
            public const string Code = "BRL";
            /// <summary>
            /// The dollar sign sits inside a longer symbol here, so an Equals test against "$" does
            /// not match this entry.
            /// </summary>
            public const string Symbol = "R$";
            public const int Number = 986;

            public static LocString NameLocalized { get; } = LocStrings.Currency_BRL;
            public static CultureInfo Culture { get; } = new("es-BR");
        }

        /// <summary>
        /// Bahamas (BSD)
        /// </summary>
        public sealed class BSD() : CurrencyInfo("Bahamian Dollar", NameLocalized, "BSD", "$", 44, Culture)
        {
            public const string Name = "Bahamian Dollar";
            public const string Code = "BSD";
            /// <summary>
            /// Part of the "$" group; its number 44 is the key that picks it out of that group.
            /// </summary>
            public const string Symbol = "$";
            public const int Number = 44;

            public static LocString NameLocalized { get; } = LocStrings.Currency_BSD;
            public static CultureInfo Culture { get; } = new("en-BS");
        }

        /// <summary>
        /// Bhutan (BTN)
        /// </summary>
        public sealed class BTN() : CurrencyInfo("Bhutanese Ngultrum", NameLocalized, "BTN", "Nu.", 64, Culture)
        {
            public const string Name = "Bhutanese Ngultrum";
            public const string Code = "BTN";
            /// <summary>
            /// The trailing period belongs to the symbol text, so appending punctuation after
            /// GetSymbol() can leave two periods.
            /// </summary>
            public const string Symbol = "Nu.";
            public const int Number = 64;

            public static LocString NameLocalized { get; } = LocStrings.Currency_BTN;
            public static CultureInfo Culture { get; } = new("dz-BT");
        }

        /// <summary>
        /// Botswana (BWP)
        /// </summary>
        public sealed class BWP() : CurrencyInfo("Botswana Pula", NameLocalized, "BWP", "P", 72, Culture)
        {
            public const string Name = "Botswana Pula";
            public const string Code = "BWP";
            /// <summary>
            /// A single-letter symbol, which is easy to confuse with surrounding text when it is
            /// shown without the amount.
            /// </summary>
            public const string Symbol = "P";
            public const int Number = 72;

            public static LocString NameLocalized { get; } = LocStrings.Currency_BWP;
            public static CultureInfo Culture { get; } = new("en-BW");
        }

        /// <summary>
        /// Belarus (BYN)
        /// </summary>
        public sealed class BYN() : CurrencyInfo("Belarussian Ruble", NameLocalized, "BYN", "Br", 933, Culture)
        {
            public const string Name = "Belarussian Ruble";
            public const string Code = "BYN";
            /// <summary>
            /// ETB uses the same "Br" symbol, so the two entries share display text.
            /// </summary>
            public const string Symbol = "Br";
            public const int Number = 933;

            public static LocString NameLocalized { get; } = LocStrings.Currency_BYN;
            public static CultureInfo Culture { get; } = new("ru-BY");
        }

        /// <summary>
        /// Belize (BZD)
        /// </summary>
        public sealed class BZD() : CurrencyInfo("Belizean Dollar", NameLocalized, "BZD", "BZ$", 84, Culture)
        {
            public const string Name = "Belizean Dollar";
            public const string Code = "BZD";
            /// <summary>
            /// Like BRL, the "$" is part of a longer symbol, so grouping on exact symbol text keeps
            /// this entry apart from the plain "$" group.
            /// </summary>
            public const string Symbol = "BZ$";
            public const int Number = 84;

            public static LocString NameLocalized { get; } = LocStrings.Currency_BZD;
            public static CultureInfo Culture { get; } = new("en-BZ");
        }

        /// <summary>
        /// Canada (CAD)
        /// </summary>
        public sealed class CAD() : CurrencyInfo("Canadian Dollar", NameLocalized, "CAD", "$", 124, Culture)
        {
            public const string Name = "Canadian Dollar";
            public const string Code = "CAD";
            /// <summary>
            /// Plain "$" again; the code is the only short text that identifies this entry.
            /// </summary>
            public const string Symbol = "$";
            public const int Number = 124;

            public static LocString NameLocalized { get; } = LocStrings.Currency_CAD;
            public static CultureInfo Culture { get; } = new("en-CA");
        }

        /// <summary>
        /// Congo/Kinshasa (CDF)
        /// </summary>
        public sealed class CDF() : CurrencyInfo("Congolese Franc", NameLocalized, "CDF", "FC", 976, Culture)
        {
            public const string Name = "Congolese Franc";
            public const string Code = "CDF";
            /// <summary>
            /// KMF uses the same "FC" symbol.
            /// </summary>
            public const string Symbol = "FC";
            public const int Number = 976;

            public static LocString NameLocalized { get; } = LocStrings.Currency_CDF;
            public static CultureInfo Culture { get; } = new("fr-CD");
        }

        /// <summary>
        /// Switzerland (CHE)
        /// </summary>
        public sealed class CHE() : CurrencyInfo("WIR Euro", NameLocalized, "CHE", "€", 947, Culture)
        {
            public const string Name = "WIR Euro";
            public const string Code = "CHE";
            /// <summary>
            /// Shares its symbol with EUR while keeping a different code and number (947 against
            /// 978), so only GetCode() or GetNumber() tells them apart.
            /// </summary>
            public const string Symbol = "€"; // &#8364;
            public const int Number = 947;

            public static LocString NameLocalized { get; } = LocStrings.Currency_CHE;
            public static CultureInfo Culture { get; } = new("de-CH");
        }

        /// <summary>
        /// Switzerland (CHF)
        /// </summary>
        public sealed class CHF() : CurrencyInfo("Swiss Franc", NameLocalized, "CHF", "CHF", 756, Culture)
        {
            public const string Name = "Swiss Franc";
            public const string Code = "CHF";
            /// <summary>
            /// The symbol repeats the code, so GetSymbol() and GetCode() return equal strings for
            /// this entry.
            /// </summary>
            public const string Symbol = "CHF";
            public const int Number = 756;

            public static LocString NameLocalized { get; } = LocStrings.Currency_CHF;
            /// <summary>
            /// CHE, CHF and CHW all name this culture, and each creates a separate CultureInfo
            /// instance from it.
            /// </summary>
            public static CultureInfo Culture { get; } = new("de-CH");
        }

        /// <summary>
        /// Switzerland (CHW)
        /// </summary>
        public sealed class CHW() : CurrencyInfo("WIR Franc", NameLocalized, "CHW", "CHW", 948, Culture)
        {
            public const string Name = "WIR Franc";
            public const string Code = "CHW";
            /// <summary>
            /// Like CHF, the symbol is the code text itself.
            /// </summary>
            public const string Symbol = "CHW";
            public const int Number = 948;

            public static LocString NameLocalized { get; } = LocStrings.Currency_CHW;
            public static CultureInfo Culture { get; } = new("de-CH");
        }

        /// <summary>
        /// Chile (CLF)
        /// </summary>
        public sealed class CLF() : CurrencyInfo("Chilean Unidad de Fomento", NameLocalized, "CLF", "UF", 990, Culture)
        {
            public const string Name = "Chilean Unidad de Fomento";
            public const string Code = "CLF";
            /// <summary>
            /// A two-letter Latin symbol that differs from the CLP entry sharing its culture.
            /// </summary>
            public const string Symbol = "UF";
            public const int Number = 990;

            public static LocString NameLocalized { get; } = LocStrings.Currency_CLF;
            /// <summary>
            /// CLP names the same culture, so the two entries format amounts alike through
            /// GetCulture() and differ in symbol.
            /// </summary>
            public static CultureInfo Culture { get; } = new("es-CL");
        }

        /// <summary>
        /// Chile (CLP)
        /// </summary>
        public sealed class CLP() : CurrencyInfo("Chilean Peso", NameLocalized, "CLP", "$", 152, Culture)
        {
            public const string Name = "Chilean Peso";
            public const string Code = "CLP";
            /// <summary>
            /// Plain "$", unlike CLF's letter symbol, although both use the same culture.
            /// </summary>
            public const string Symbol = "$";
            public const int Number = 152;

            public static LocString NameLocalized { get; } = LocStrings.Currency_CLP;
            public static CultureInfo Culture { get; } = new("es-CL");
        }

        /// <summary>
        /// China (CNY)
        /// </summary>
        public sealed class CNY() : CurrencyInfo("Chinese Yuan Renminbi", NameLocalized, "CNY", "¥", 156, Culture)
        {
            public const string Name = "Chinese Yuan Renminbi";
            public const string Code = "CNY";
            /// <summary>
            /// JPY uses the same symbol, so the two entries share display text.
            /// </summary>
            public const string Symbol = "¥"; // &#165;
            public const int Number = 156;

            public static LocString NameLocalized { get; } = LocStrings.Currency_CNY;
            /// <summary>
            /// A language-and-script name with no region, so RegionInfo cannot be built from it, as
            /// with AWG's culture.
            /// </summary>
            public static CultureInfo Culture { get; } = new("zh-Hans");
        }

        /// <summary>
        /// Columbia (COP)
        /// </summary>
        public sealed class COP() : CurrencyInfo("Colombian Peso", NameLocalized, "COP", "$", 170, Culture)
        {
            public const string Name = "Colombian Peso";
            public const string Code = "COP";
            /// <summary>
            /// Plain "$", shared with COU as well as the wider dollar group.
            /// </summary>
            public const string Symbol = "$";
            public const int Number = 170;

            public static LocString NameLocalized { get; } = LocStrings.Currency_COP;
            public static CultureInfo Culture { get; } = new("es-CO");
        }

        /// <summary>
        /// Colombia (COU)
        /// </summary>
        public sealed class COU() : CurrencyInfo("Colombian Unidad de Valor Real", NameLocalized, "COU", "$", 970, Culture)
        {
            public const string Name = "Colombian Unidad de Valor Real";
            public const string Code = "COU";
            public const string Symbol = "$";
            /// <summary>
            /// Same symbol and culture as COP; GetCurrencyByNumber(970) returns this entry, while
            /// 170 returns COP.
            /// </summary>
            public const int Number = 970;

            public static LocString NameLocalized { get; } = LocStrings.Currency_COU;
            public static CultureInfo Culture { get; } = new("es-CO");
        }

        /// <summary>
        /// Costa Rica (CRC)
        /// </summary>
        public sealed class CRC() : CurrencyInfo("Costa Rican Colon", NameLocalized, "CRC", "₡", 188, Culture)
        {
            public const string Name = "Costa Rican Colon";
            public const string Code = "CRC";
            /// <summary>
            /// One of the single-character symbols outside ASCII, so it depends on the file's
            /// Unicode encoding like AED's.
            /// </summary>
            public const string Symbol = "₡"; // &#8353;
            public const int Number = 188;

            public static LocString NameLocalized { get; } = LocStrings.Currency_CRC;
            public static CultureInfo Culture { get; } = new("es-CR");
        }

        /// <summary>
        /// Cuba (CUP)
        /// </summary>
        public sealed class CUP() : CurrencyInfo("Cuban Peso", NameLocalized, "CUP", "₱", 192, Culture)
        {
            public const string Name = "Cuban Peso";
            public const string Code = "CUP";
            /// <summary>
            /// PHP uses the same symbol, so the two entries share display text.
            /// </summary>
            public const string Symbol = "₱";
            public const int Number = 192;

            public static LocString NameLocalized { get; } = LocStrings.Currency_CUP;
            public static CultureInfo Culture { get; } = new("es-CU");
        }

        /// <summary>
        /// Cabo Verde (CVE)
        /// </summary>
        public sealed class CVE() : CurrencyInfo("Cape Verdean Escudo", NameLocalized, "CVE", "$", 132, Culture)
        {
            public const string Name = "Cape Verdean Escudo";
            public const string Code = "CVE";
            /// <summary>
            /// Part of the "$" group even though the name is not a dollar, so grouping by symbol
            /// mixes it with dollar entries.
            /// </summary>
            public const string Symbol = "$";
            public const int Number = 132;

            public static LocString NameLocalized { get; } = LocStrings.Currency_CVE;
            public static CultureInfo Culture { get; } = new("pt-CV");
        }

        /// <summary>
        /// Czech Republic (CZK)
        /// </summary>
        public sealed class CZK() : CurrencyInfo("Czech Koruna", NameLocalized, "CZK", "Kč", 203, Culture)
        {
            public const string Name = "Czech Koruna";
            public const string Code = "CZK";
            /// <summary>
            /// Mixes an ASCII letter with a letter outside ASCII in a single symbol string.
            /// </summary>
            public const string Symbol = "Kč"; // 75&#269;
            public const int Number = 203;

            public static LocString NameLocalized { get; } = LocStrings.Currency_CZK;
            public static CultureInfo Culture { get; } = new("cs-CZ");
        }

        /// <summary>
        /// Djibouti (DJF)
        /// </summary>
        public sealed class DJF() : CurrencyInfo("Djiboutian Franc", NameLocalized, "DJF", "Fdj", 262, Culture)
        {
            public const string Name = "Djiboutian Franc";
            public const string Code = "DJF";
            /// <summary>
            /// A three-letter ASCII symbol, unrelated to the code's letters apart from the initial.
            /// </summary>
            public const string Symbol = "Fdj";
            public const int Number = 262;

            public static LocString NameLocalized { get; } = LocStrings.Currency_DJF;
            public static CultureInfo Culture { get; } = new("fr-DJ");
        }

        /// <summary>
        /// Denmark (DKK)
        /// </summary>
        public sealed class DKK() : CurrencyInfo("Danish Krone", NameLocalized, "DKK", "kr", 208, Culture)
        {
            public const string Name = "Danish Krone";
            public const string Code = "DKK";
            /// <summary>
            /// ISK, NOK and SEK use the same "kr", so four entries share this display text.
            /// </summary>
            public const string Symbol = "kr";
            public const int Number = 208;

            public static LocString NameLocalized { get; } = LocStrings.Currency_DKK;
            public static CultureInfo Culture { get; } = new("da-DK");
        }

        /// <summary>
        /// Dominican Republic (DOP)
        /// </summary>
        public sealed class DOP() : CurrencyInfo("Dominican Peso", NameLocalized, "DOP", "RD$", 214, Culture)
        {
            public const string Name = "Dominican Peso";
            public const string Code = "DOP";
            /// <summary>
            /// A prefixed dollar symbol; an exact-match test against "$" does not find it.
            /// </summary>
            public const string Symbol = "RD$";
            public const int Number = 214;

            public static LocString NameLocalized { get; } = LocStrings.Currency_DOP;
            public static CultureInfo Culture { get; } = new("es-DO");
        }

        /// <summary>
        /// Algeria (DZD)
        /// </summary>
        public sealed class DZD() : CurrencyInfo("Algerian Dinar", NameLocalized, "DZD", "DA", 12, Culture)
        {
            public const string Name = "Algerian Dinar";
            public const string Code = "DZD";
            public const string Symbol = "DA";
            /// <summary>
            /// 12 is the second-smallest number in the list after ALL's 8, and it also loses its
            /// leading zero ("012" with "D3").
            /// </summary>
            public const int Number = 12;

            public static LocString NameLocalized { get; } = LocStrings.Currency_DZD;
            public static CultureInfo Culture { get; } = new("ar-DZ");
        }

        /// <summary>
        /// Egypt (EGP)
        /// </summary>
        public sealed class EGP() : CurrencyInfo("Egyptian Pound", NameLocalized, "EGP", "£", 818, Culture)
        {
            public const string Name = "Egyptian Pound";
            public const string Code = "EGP";
            /// <summary>
            /// FKP, GBP, GIP and SHP use the same "£", so five entries share this display text.
            /// </summary>
            public const string Symbol = "£"; // &#163;
            public const int Number = 818;

            public static LocString NameLocalized { get; } = LocStrings.Currency_EGP;
            public static CultureInfo Culture { get; } = new("ar-EG");
        }

        /// <summary>
        /// Eritrea (ERN)
        /// </summary>
        public sealed class ERN() : CurrencyInfo("Eritrean Nakfa", NameLocalized, "ERN", "Nfk", 232, Culture)
        {
            public const string Name = "Eritrean Nakfa";
            public const string Code = "ERN";
            public const string Symbol = "Nfk";
            public const int Number = 232;

            public static LocString NameLocalized { get; } = LocStrings.Currency_ERN;
            /// <summary>
            /// The culture's own currency symbol is not consulted; GetSymbol() always returns
            /// "Nfk".
            /// </summary>
            public static CultureInfo Culture { get; } = new("ti-ER");
        }

        /// <summary>
        /// Ethiopia (ETB)
        /// </summary>
        public sealed class ETB() : CurrencyInfo("Ethiopian Birr", NameLocalized, "ETB", "Br", 230, Culture)
        {
            public const string Name = "Ethiopian Birr";
            public const string Code = "ETB";
            /// <summary>
            /// Same "Br" as BYN.
            /// </summary>
            public const string Symbol = "Br";
            public const int Number = 230;

            public static LocString NameLocalized { get; } = LocStrings.Currency_ETB;
            public static CultureInfo Culture { get; } = new("am-ET");
        }

        /// <summary>
        /// European Union (EUR)
        /// </summary>
        public sealed class EUR() : CurrencyInfo("Euro", NameLocalized, "EUR", "€", 978, Culture)
        {
            public const string Name = "Euro";
            public const string Code = "EUR";
            public const string Symbol = "€"; // &#8364;
            public const int Number = 978;

            public static LocString NameLocalized { get; } = LocStrings.Currency_EUR;
            /// <summary>
            /// Only one culture is stored for this code, so formatting through GetCulture() follows
            /// fr-FR conventions no matter which country the amount comes from.
            /// </summary>
            public static CultureInfo Culture { get; } = new("fr-FR");
        }

        /// <summary>
        /// Fiji (FJD)
        /// </summary>
        public sealed class FJD() : CurrencyInfo("Fijian Dollar", NameLocalized, "FJD", "FJ$", 242, Culture)
        {
            public const string Name = "Fijian Dollar";
            public const string Code = "FJD";
            /// <summary>
            /// A prefixed dollar symbol that keeps this entry out of the plain "$" group.
            /// </summary>
            public const string Symbol = "FJ$";
            public const int Number = 242;

            public static LocString NameLocalized { get; } = LocStrings.Currency_FJD;
            public static CultureInfo Culture { get; } = new("en-FJ");
        }

        /// <summary>
        /// Falkland Islands (FKP)
        /// </summary>
        public sealed class FKP() : CurrencyInfo("Falkland Islands Pound", NameLocalized, "FKP", "£", 238, Culture)
        {
            public const string Name = "Falkland Islands Pound";
            public const string Code = "FKP";
            /// <summary>
            /// Part of the "£" group led by EGP.
            /// </summary>
            public const string Symbol = "£"; // &#163;
            public const int Number = 238;

            public static LocString NameLocalized { get; } = LocStrings.Currency_FKP;
            public static CultureInfo Culture { get; } = new("en-FK");
        }

        /// <summary>
        /// United Kingdom (GBP)
        /// </summary>
        public sealed class GBP() : CurrencyInfo("Pound Sterling", NameLocalized, "GBP", "£", 826, Culture)
        {
            public const string Name = "Pound Sterling";
            public const string Code = "GBP";
            /// <summary>
            /// GetCurrencyByCode("GBP") reaches this entry as the 49th comparison; a lower-case
            /// "gbp" returns null.
            /// </summary>
            public const string Symbol = "£"; // &#163;
            public const int Number = 826;

            public static LocString NameLocalized { get; } = LocStrings.Currency_GBP;
            public static CultureInfo Culture { get; } = new("en-GB");
        }

        /// <summary>
        /// Georgia (GEL)
        /// </summary>
        public sealed class GEL() : CurrencyInfo("Georgian Lari", NameLocalized, "GEL", "₾", 981, Culture)
        {
            public const string Name = "Georgian Lari";
            public const string Code = "GEL";
            /// <summary>
            /// Another single non-ASCII symbol that depends on the source encoding.
            /// </summary>
            public const string Symbol = "₾"; // &#8382;
            public const int Number = 981;

            public static LocString NameLocalized { get; } = LocStrings.Currency_GEL;
            public static CultureInfo Culture { get; } = new("ka-GE");
        }

        /// <summary>
        /// Ghana (GHS)
        /// </summary>
        public sealed class GHS() : CurrencyInfo("Ghanaian Cedi", NameLocalized, "GHS", "GH¢", 936, Culture)
        {
            public const string Name = "Ghanaian Cedi";
            public const string Code = "GHS";
            /// <summary>
            /// Combines ASCII letters with a non-ASCII sign in one string.
            /// </summary>
            public const string Symbol = "GH¢"; // GH&#162;
            public const int Number = 936;

            public static LocString NameLocalized { get; } = LocStrings.Currency_GHS;
            public static CultureInfo Culture { get; } = new("en-GH");
        }

        /// <summary>
        /// Gibraltar (GIP)
        /// </summary>
        public sealed class GIP() : CurrencyInfo("Gibraltar Pound", NameLocalized, "GIP", "£", 292, Culture)
        {
            public const string Name = "Gibraltar Pound";
            public const string Code = "GIP";
            /// <summary>
            /// Part of the "£" group, so the code is what identifies this entry.
            /// </summary>
            public const string Symbol = "£"; // &#163;
            public const int Number = 292;

            public static LocString NameLocalized { get; } = LocStrings.Currency_GIP;
            public static CultureInfo Culture { get; } = new("en-GI");
        }

        /// <summary>
        /// Gambia (GMD)
        /// </summary>
        public sealed class GMD() : CurrencyInfo("Gambian Dalasi", NameLocalized, "GMD", "D", 270, Culture)
        {
            public const string Name = "Gambian Dalasi";
            public const string Code = "GMD";
            /// <summary>
            /// A single-letter symbol, as with BWP.
            /// </summary>
            public const string Symbol = "D";
            public const int Number = 270;

            public static LocString NameLocalized { get; } = LocStrings.Currency_GMD;
            public static CultureInfo Culture { get; } = new("en-GM");
        }

        /// <summary>
        /// Guinea (GNF)
        /// </summary>
        public sealed class GNF() : CurrencyInfo("Guinean Franc", NameLocalized, "GNF", "FG", 324, Culture)
        {
            public const string Name = "Guinean Franc";
            public const string Code = "GNF";
            /// <summary>
            /// A two-letter symbol; GetSymbol() returns it as written, in upper case.
            /// </summary>
            public const string Symbol = "FG";
            public const int Number = 324;

            public static LocString NameLocalized { get; } = LocStrings.Currency_GNF;
            public static CultureInfo Culture { get; } = new("fr-GN");
        }

        /// <summary>
        /// Guatemala (GTQ)
        /// </summary>
        public sealed class GTQ() : CurrencyInfo("Guatemalan Quetzal", NameLocalized, "GTQ", "Q", 320, Culture)
        {
            public const string Name = "Guatemalan Quetzal";
            public const string Code = "GTQ";
            /// <summary>
            /// A single-letter symbol; GetCurrencyByNumber(320) is a reliable way back to this
            /// entry.
            /// </summary>
            public const string Symbol = "Q";
            public const int Number = 320;

            public static LocString NameLocalized { get; } = LocStrings.Currency_GTQ;
            public static CultureInfo Culture { get; } = new("es-GT");
        }

        /// <summary>
        /// Guyana (GYD)
        /// </summary>
        public sealed class GYD() : CurrencyInfo("Guyanese Dollar", NameLocalized, "GYD", "$", 328, Culture)
        {
            public const string Name = "Guyanese Dollar";
            public const string Code = "GYD";
            /// <summary>
            /// Plain "$", shared with the other dollar entries.
            /// </summary>
            public const string Symbol = "$";
            public const int Number = 328;

            public static LocString NameLocalized { get; } = LocStrings.Currency_GYD;
            public static CultureInfo Culture { get; } = new("en-GY");
        }

        /// <summary>
        /// Hong Kong (HKD)
        /// </summary>
        public sealed class HKD() : CurrencyInfo("Hong Kong Dollar", NameLocalized, "HKD", "HK$", 344, Culture)
        {
            public const string Name = "Hong Kong Dollar";
            public const string Code = "HKD";
            /// <summary>
            /// A prefixed dollar symbol, distinct from plain "$".
            /// </summary>
            public const string Symbol = "HK$";
            public const int Number = 344;

            public static LocString NameLocalized { get; } = LocStrings.Currency_HKD;
            public static CultureInfo Culture { get; } = new("en-HK");
        }

        /// <summary>
        /// Honduras (HNL)
        /// </summary>
        public sealed class HNL() : CurrencyInfo("Honduran Lempira", NameLocalized, "HNL", "L", 340, Culture)
        {
            public const string Name = "Honduran Lempira";
            public const string Code = "HNL";
            /// <summary>
            /// MDL uses the same "L".
            /// </summary>
            public const string Symbol = "L";
            public const int Number = 340;

            public static LocString NameLocalized { get; } = LocStrings.Currency_HNL;
            public static CultureInfo Culture { get; } = new("es-HN");
        }

        /// <summary>
        /// Haiti (HTG)
        /// </summary>
        public sealed class HTG() : CurrencyInfo("Haitian Gourde", NameLocalized, "HTG", "G", 332, Culture)
        {
            public const string Name = "Haitian Gourde";
            public const string Code = "HTG";
            /// <summary>
            /// A single-letter symbol with no other entry sharing it.
            /// </summary>
            public const string Symbol = "G";
            public const int Number = 332;

            public static LocString NameLocalized { get; } = LocStrings.Currency_HTG;
            public static CultureInfo Culture { get; } = new("fr-HT");
        }

        /// <summary>
        /// Hungary (HUF)
        /// </summary>
        public sealed class HUF() : CurrencyInfo("Hungarian Forint", NameLocalized, "HUF", "Ft", 348, Culture)
        {
            public const string Name = "Hungarian Forint";
            public const string Code = "HUF";
            /// <summary>
            /// A two-letter symbol; the mixed case is kept exactly as written.
            /// </summary>
            public const string Symbol = "Ft";
            public const int Number = 348;

            public static LocString NameLocalized { get; } = LocStrings.Currency_HUF;
            public static CultureInfo Culture { get; } = new("hu-HU");
        }

        /// <summary>
        /// Indonesia (IDR)
        /// </summary>
        public sealed class IDR() : CurrencyInfo("Indonesian Rupiah", NameLocalized, "IDR", "Rp", 360, Culture)
        {
            public const string Name = "Indonesian Rupiah";
            public const string Code = "IDR";
            /// <summary>
            /// A two-letter symbol; lookups never use it.
            /// </summary>
            public const string Symbol = "Rp";
            public const int Number = 360;

            public static LocString NameLocalized { get; } = LocStrings.Currency_IDR;
            public static CultureInfo Culture { get; } = new("id-ID");
        }

        /// <summary>
        /// Israel (ILS)
        /// </summary>
        public sealed class ILS() : CurrencyInfo("Israeli Shekel", NameLocalized, "ILS", "₪", 376, Culture)
        {
            public const string Name = "Israeli Shekel";
            public const string Code = "ILS";
            /// <summary>
            /// A single non-ASCII symbol that depends on the source encoding.
            /// </summary>
            public const string Symbol = "₪"; // &#8362;
            public const int Number = 376;

            public static LocString NameLocalized { get; } = LocStrings.Currency_ILS;
            public static CultureInfo Culture { get; } = new("he-IL");
        }

        /// <summary>
        /// India (INR)
        /// </summary>
        public sealed class INR() : CurrencyInfo("Indian Rupee", NameLocalized, "INR", "₹", 356, Culture)
        {
            public const string Name = "Indian Rupee";
            public const string Code = "INR";
            public const string Symbol = "₹"; // &#8377;
            public const int Number = 356;

            public static LocString NameLocalized { get; } = LocStrings.Currency_INR;
            /// <summary>
            /// The culture only affects formatting done with GetCulture(); it has no part in
            /// lookups.
            /// </summary>
            public static CultureInfo Culture { get; } = new("hi-IN");
        }

        /// <summary>
        /// Iraq (IQD)
        /// </summary>
        public sealed class IQD() : CurrencyInfo("Iraqi Dinar", NameLocalized, "IQD", "د.ع", 368, Culture)
        {
            public const string Name = "Iraqi Dinar";
            public const string Code = "IQD";
            /// <summary>
            /// A multi-character symbol outside ASCII, kept as written along with its internal
            /// period.
            /// </summary>
            public const string Symbol = "د.ع"; // &#1583;.&#1593;
            public const int Number = 368;

            public static LocString NameLocalized { get; } = LocStrings.Currency_IQD;
            public static CultureInfo Culture { get; } = new("ar-IQ");
        }

        /// <summary>
        /// Iran (IRR)
        /// </summary>
        public sealed class IRR() : CurrencyInfo("Iranian Rial", NameLocalized, "IRR", "﷼", 364, Culture)
        {
            public const string Name = "Iranian Rial";
            public const string Code = "IRR";
            /// <summary>
            /// OMR, SAR and YER use the same symbol, so four entries share this display text.
            /// </summary>
            public const string Symbol = "﷼"; // &#65020;
            public const int Number = 364;

            public static LocString NameLocalized { get; } = LocStrings.Currency_IRR;
            public static CultureInfo Culture { get; } = new("fa-IR");
        }

        /// <summary>
        /// Iceland (ISK)
        /// </summary>
        public sealed class ISK() : CurrencyInfo("Icelandic Krona", NameLocalized, "ISK", "kr", 352, Culture)
        {
            public const string Name = "Icelandic Krona";
            public const string Code = "ISK";
            /// <summary>
            /// Part of the "kr" group with DKK, NOK and SEK.
            /// </summary>
            public const string Symbol = "kr";
            public const int Number = 352;

            public static LocString NameLocalized { get; } = LocStrings.Currency_ISK;
            public static CultureInfo Culture { get; } = new("is-IS");
        }

        /// <summary>
        /// Jamaica (JMD)
        /// </summary>
        public sealed class JMD() : CurrencyInfo("Jamaican Dollar", NameLocalized, "JMD", "J$", 388, Culture)
        {
            public const string Name = "Jamaican Dollar";
            public const string Code = "JMD";
            /// <summary>
            /// A prefixed dollar symbol.
            /// </summary>
            public const string Symbol = "J$";
            public const int Number = 388;

            public static LocString NameLocalized { get; } = LocStrings.Currency_JMD;
            public static CultureInfo Culture { get; } = new("en-JM");
        }

        /// <summary>
        /// Jordan (JOD)
        /// </summary>
        public sealed class JOD() : CurrencyInfo("Jordanian Dinar", NameLocalized, "JOD", "د.أ", 400, Culture)
        {
            public const string Name = "Jordanian Dinar";
            public const string Code = "JOD";
            /// <summary>
            /// A multi-character symbol outside ASCII, kept with its internal period.
            /// </summary>
            public const string Symbol = "د.أ"; //&#1583;.&#1571;
            public const int Number = 400;

            public static LocString NameLocalized { get; } = LocStrings.Currency_JOD;
            public static CultureInfo Culture { get; } = new("ar-JO");
        }

        /// <summary>
        /// Japan (JPY)
        /// </summary>
        public sealed class JPY() : CurrencyInfo("Japanese Yen", NameLocalized, "JPY", "¥", 392, Culture)
        {
            public const string Name = "Japanese Yen";
            public const string Code = "JPY";
            /// <summary>
            /// Same symbol as CNY; the codes "JPY" and "CNY" separate them.
            /// </summary>
            public const string Symbol = "¥"; // &#165;
            public const int Number = 392;

            public static LocString NameLocalized { get; } = LocStrings.Currency_JPY;
            public static CultureInfo Culture { get; } = new("ja-JP");
        }

        /// <summary>
        /// Kenya (KES)
        /// </summary>
        public sealed class KES() : CurrencyInfo("Kenyan Shilling", NameLocalized, "KES", "KSh", 404, Culture)
        {
            public const string Name = "Kenyan Shilling";
            public const string Code = "KES";
            /// <summary>
            /// A three-letter mixed-case symbol.
            /// </summary>
            public const string Symbol = "KSh";
            public const int Number = 404;

            public static LocString NameLocalized { get; } = LocStrings.Currency_KES;
            public static CultureInfo Culture { get; } = new("en-KE");
        }

        /// <summary>
        /// Kyrgyzstan (KGS)
        /// </summary>
        public sealed class KGS() : CurrencyInfo("Kyrgyz Som", NameLocalized, "KGS", "лв", 417, Culture)
        {
            public const string Name = "Kyrgyz Som";
            public const string Code = "KGS";
            /// <summary>
            /// UZS uses the same symbol, so the two entries share display text.
            /// </summary>
            public const string Symbol = "лв"; // &#1083;&#1074;
            public const int Number = 417;

            public static LocString NameLocalized { get; } = LocStrings.Currency_KGS;
            public static CultureInfo Culture { get; } = new("ky-KG");
        }

        /// <summary>
        /// Cambodia (KHR)
        /// </summary>
        public sealed class KHR() : CurrencyInfo("Coambodian Riel", NameLocalized, "KHR", "៛", 116, Culture)
        {
            public const string Name = "Coambodian Riel";
            public const string Code = "KHR";
            public const string Symbol = "៛"; // &#6107;
            public const int Number = 116;

            public static LocString NameLocalized { get; } = LocStrings.Currency_KHR;
            /// <summary>
            /// The culture is used only for formatting through GetCulture(); the name and symbol
            /// come from the base call.
            /// </summary>
            public static CultureInfo Culture { get; } = new("km-KH");
        }

        /// <summary>
        /// Comoro Islands (KMF)
        /// </summary>
        public sealed class KMF() : CurrencyInfo("Comorian Franc", NameLocalized, "KMF", "FC", 174, Culture)
        {
            public const string Name = "Comorian Franc";
            public const string Code = "KMF";
            /// <summary>
            /// Same "FC" as CDF.
            /// </summary>
            public const string Symbol = "FC";
            public const int Number = 174;

            public static LocString NameLocalized { get; } = LocStrings.Currency_KMF;
            public static CultureInfo Culture { get; } = new("fr-KM");
        }

        /// <summary>
        /// North Korea (KPW)
        /// </summary>
        public sealed class KPW() : CurrencyInfo("North Korean Won", NameLocalized, "KPW", "₩", 408, Culture)
        {
            public const string Name = "North Korean Won";
            public const string Code = "KPW";
            /// <summary>
            /// KRW uses the same symbol.
            /// </summary>
            public const string Symbol = "₩"; // &#8361;
            /// <summary>
            /// 408 sits two below KRW's 410; GetCurrencyByNumber matches exactly, so neither number
            /// finds the other entry.
            /// </summary>
            public const int Number = 408;

            public static LocString NameLocalized { get; } = LocStrings.Currency_KPW;
            public static CultureInfo Culture { get; } = new("ko-KP");
        }

        /// <summary>
        /// South Korea (KRW)
        /// </summary>
        public sealed class KRW() : CurrencyInfo("South Korean Won", NameLocalized, "KRW", "₩", 410, Culture)
        {
            public const string Name = "South Korean Won";
            public const string Code = "KRW";
            public const string Symbol = "₩"; // &#8361;
            /// <summary>
            /// Same symbol as KPW, so the code is needed to tell the two apart.
            /// </summary>
            public const int Number = 410;

            public static LocString NameLocalized { get; } = LocStrings.Currency_KRW;
            public static CultureInfo Culture { get; } = new("ko-KR");
        }

        /// <summary>
        /// Kuwait (KWD)
        /// </summary>
        public sealed class KWD() : CurrencyInfo("Kuwaiti Dinar", NameLocalized, "KWD", "ك", 414, Culture)
        {
            public const string Name = "Kuwaiti Dinar";
            public const string Code = "KWD";
            /// <summary>
            /// A single character outside ASCII, written directly with no trailing reference
            /// comment.
            /// </summary>
            public const string Symbol = "ك";
            public const int Number = 414;

            public static LocString NameLocalized { get; } = LocStrings.Currency_KWD;
            public static CultureInfo Culture { get; } = new("ar-KW");
        }

        /// <summary>
        /// Cayman Islands (KYD)
        /// </summary>
        public sealed class KYD() : CurrencyInfo("Cayman Islands Dollar", NameLocalized, "KYD", "$", 136, Culture)
        {
            public const string Name = "Cayman Islands Dollar";
            public const string Code = "KYD";
            /// <summary>
            /// Plain "$", part of the dollar group.
            /// </summary>
            public const string Symbol = "$";
            public const int Number = 136;

            public static LocString NameLocalized { get; } = LocStrings.Currency_KYD;
            public static CultureInfo Culture { get; } = new("en-KY");
        }

        /// <summary>
        /// Kazakhstan (KZT)
        /// </summary>
        public sealed class KZT() : CurrencyInfo("Kazakhstani Tenge", NameLocalized, "KZT", "₸", 398, Culture)
        {
            public const string Name = "Kazakhstani Tenge";
            public const string Code = "KZT";
            public const string Symbol = "₸"; // &#8376;
            public const int Number = 398;

            public static LocString NameLocalized { get; } = LocStrings.Currency_KZT;
            /// <summary>
            /// The culture's language differs from the country in the currency name; this class
            /// stores the pairing as given.
            /// </summary>
            public static CultureInfo Culture { get; } = new("ru-KZ");
        }

        /// <summary>
        /// Laos (LAK)
        /// </summary>
        public sealed class LAK() : CurrencyInfo("Lao Kip", NameLocalized, "LAK", "₭", 418, Culture)
        {
            public const string Name = "Lao Kip";
            public const string Code = "LAK";
            /// <summary>
            /// A single non-ASCII symbol.
            /// </summary>
            public const string Symbol = "₭"; // &#8365;
            public const int Number = 418;

            public static LocString NameLocalized { get; } = LocStrings.Currency_LAK;
            public static CultureInfo Culture { get; } = new("lo-LA");
        }

        /// <summary>
        /// Lebanon (LBP)
        /// </summary>
        public sealed class LBP() : CurrencyInfo("Lebanese Pound", NameLocalized, "LBP", "ل.ل", 422, Culture)
        {
            public const string Name = "Lebanese Pound";
            public const string Code = "LBP";
            /// <summary>
            /// A multi-character symbol outside ASCII with an internal period.
            /// </summary>
            public const string Symbol = "ل.ل"; // ل.ل
            public const int Number = 422;

            public static LocString NameLocalized { get; } = LocStrings.Currency_LBP;
            public static CultureInfo Culture { get; } = new("ar-LB");
        }

        /// <summary>
        /// Sri Lanka (LKR)
        /// </summary>
        public sealed class LKR() : CurrencyInfo("Sri Lankan Rupee", NameLocalized, "LKR", "₨", 144, Culture)
        {
            public const string Name = "Sri Lankan Rupee";
            public const string Code = "LKR";
            /// <summary>
            /// MUR, PKR and SCR use the same symbol, so four entries share it.
            /// </summary>
            public const string Symbol = "₨"; // &#8360;
            public const int Number = 144;

            public static LocString NameLocalized { get; } = LocStrings.Currency_LKR;
            public static CultureInfo Culture { get; } = new("si-LK");
        }

        /// <summary>
        /// Liberia (LRD)
        /// </summary>
        public sealed class LRD() : CurrencyInfo("Liberian Dollar", NameLocalized, "LRD", "$", 430, Culture)
        {
            public const string Name = "Liberian Dollar";
            public const string Code = "LRD";
            /// <summary>
            /// Plain "$", part of the dollar group.
            /// </summary>
            public const string Symbol = "$";
            public const int Number = 430;

            public static LocString NameLocalized { get; } = LocStrings.Currency_LRD;
            public static CultureInfo Culture { get; } = new("en-LR");
        }

        /// <summary>
        /// Lesotho (LSL)
        /// </summary>
        public sealed class LSL() : CurrencyInfo("Lesotho Loti", NameLocalized, "LSL", "M", 426, Culture)
        {
            public const string Name = "Lesotho Loti";
            public const string Code = "LSL";
            /// <summary>
            /// A single-letter symbol.
            /// </summary>
            public const string Symbol = "M";
            public const int Number = 426;

            public static LocString NameLocalized { get; } = LocStrings.Currency_LSL;
            public static CultureInfo Culture { get; } = new("en-LS");
        }

        /// <summary>
        /// Libya (LYD)
        /// </summary>
        public sealed class LYD() : CurrencyInfo("Libyan Dinar", NameLocalized, "LYD", "LD", 434, Culture)
        {
            public const string Name = "Libyan Dinar";
            public const string Code = "LYD";
            /// <summary>
            /// A two-letter ASCII symbol.
            /// </summary>
            public const string Symbol = "LD";
            public const int Number = 434;

            public static LocString NameLocalized { get; } = LocStrings.Currency_LYD;
            public static CultureInfo Culture { get; } = new("ar-LY");
        }

        /// <summary>
        /// Morocco (MAD)
        /// </summary>
        public sealed class MAD() : CurrencyInfo("Moroccan Dirham", NameLocalized, "MAD", "DH", 504, Culture)
        {
            public const string Name = "Moroccan Dirham";
            public const string Code = "MAD";
            /// <summary>
            /// A two-letter ASCII symbol; GetCurrencyByCode("MAD") is the way to reach this entry.
            /// </summary>
            public const string Symbol = "DH";
            public const int Number = 504;

            public static LocString NameLocalized { get; } = LocStrings.Currency_MAD;
            public static CultureInfo Culture { get; } = new("ar-MA");
        }

        /// <summary>
        /// Moldova (MDL)
        /// </summary>
        public sealed class MDL() : CurrencyInfo("Moldovan Leu", NameLocalized, "MDL", "L", 498, Culture)
        {
            public const string Name = "Moldovan Leu";
            public const string Code = "MDL";
            /// <summary>
            /// Same "L" as HNL.
            /// </summary>
            public const string Symbol = "L";
            public const int Number = 498;

            public static LocString NameLocalized { get; } = LocStrings.Currency_MDL;
            public static CultureInfo Culture { get; } = new("ro-MD");
        }

        /// <summary>
        /// Madagascar (MGA)
        /// </summary>
        public sealed class MGA() : CurrencyInfo("Malagasy Ariary", NameLocalized, "MGA", "Ar", 969, Culture)
        {
            public const string Name = "Malagasy Ariary";
            public const string Code = "MGA";
            /// <summary>
            /// A two-letter mixed-case symbol.
            /// </summary>
            public const string Symbol = "Ar"; // 65&#114;
            public const int Number = 969;

            public static LocString NameLocalized { get; } = LocStrings.Currency_MGA;
            public static CultureInfo Culture { get; } = new("fr-MG");
        }

        /// <summary>
        /// Macedonia (MKD)
        /// </summary>
        public sealed class MKD() : CurrencyInfo("Macedonian Denar", NameLocalized, "MKD", "ден", 807, Culture)
        {
            public const string Name = "Macedonian Denar";
            public const string Code = "MKD";
            /// <summary>
            /// A three-letter symbol outside ASCII, which depends on the source encoding.
            /// </summary>
            public const string Symbol = "ден"; // &#1076;&#1077;&#1085;
            public const int Number = 807;

            public static LocString NameLocalized { get; } = LocStrings.Currency_MKD;
            public static CultureInfo Culture { get; } = new("mk-MK");
        }

        /// <summary>
        /// Myanmar (MMK)
        /// </summary>
        public sealed class MMK() : CurrencyInfo("Myanmar Kyat", NameLocalized, "MMK", "Ks.", 104, Culture)
        {
            public const string Name = "Myanmar Kyat";
            public const string Code = "MMK";
            /// <summary>
            /// The trailing period is part of the symbol, as with BTN.
            /// </summary>
            public const string Symbol = "Ks."; // Ks.
            public const int Number = 104;

            public static LocString NameLocalized { get; } = LocStrings.Currency_MMK;
            public static CultureInfo Culture { get; } = new("my-MM");
        }

        /// <summary>
        /// Mongolia (MNT)
        /// </summary>
        public sealed class MNT() : CurrencyInfo("Mongolian Tugrik", NameLocalized, "MNT", "₮", 496, Culture)
        {
            public const string Name = "Mongolian Tugrik";
            public const string Code = "MNT";
            /// <summary>
            /// A single non-ASCII symbol.
            /// </summary>
            public const string Symbol = "₮"; // &#8366;
            public const int Number = 496;

            public static LocString NameLocalized { get; } = LocStrings.Currency_MNT;
            public static CultureInfo Culture { get; } = new("mn-MN");
        }

        /// <summary>
        /// Macau (MOP)
        /// </summary>
        public sealed class MOP() : CurrencyInfo("Macanese Petaca", NameLocalized, "MOP", "MOP$", 446, Culture)
        {
            public const string Name = "Macanese Petaca";
            public const string Code = "MOP";
            /// <summary>
            /// At four characters, this is one of the longer symbols.
            /// </summary>
            public const string Symbol = "MOP$";
            public const int Number = 446;

            public static LocString NameLocalized { get; } = LocStrings.Currency_MOP;
            public static CultureInfo Culture { get; } = new("zh-MO");
        }

        /// <summary>
        /// Mauritania (MRU)
        /// </summary>
        public sealed class MRU() : CurrencyInfo("Mauritanian Ouguiya", NameLocalized, "MRU", "UM", 929, Culture)
        {
            public const string Name = "Mauritanian Ouguiya";
            public const string Code = "MRU";
            /// <summary>
            /// A two-letter ASCII symbol.
            /// </summary>
            public const string Symbol = "UM";
            public const int Number = 929;

            public static LocString NameLocalized { get; } = LocStrings.Currency_MRU;
            public static CultureInfo Culture { get; } = new("ar-MR");
        }

        /// <summary>
        /// Mauritius (MUR)
        /// </summary>
        public sealed class MUR() : CurrencyInfo("Mauritian Rupee", NameLocalized, "MUR", "₨", 480, Culture)
        {
            public const string Name = "Mauritian Rupee";
            public const string Code = "MUR";
            /// <summary>
            /// Part of the group of four entries that share this symbol with LKR.
            /// </summary>
            public const string Symbol = "₨"; // &#8360;
            public const int Number = 480;

            public static LocString NameLocalized { get; } = LocStrings.Currency_MUR;
            public static CultureInfo Culture { get; } = new("en-MU");
        }

        /// <summary>
        /// Maldives (MVR)
        /// </summary>
        public sealed class MVR() : CurrencyInfo("Maldivian Rufiyaa", NameLocalized, "MVR", "Rf", 462, Culture)
        {
            public const string Name = "Maldivian Rufiyaa";
            public const string Code = "MVR";
            public const string Symbol = "Rf";
            public const int Number = 462;

            public static LocString NameLocalized { get; } = LocStrings.Currency_MVR;
            /// <summary>
            /// As everywhere else, the culture is built once per class, at the time AllCurrencies
            /// creates this entry.
            /// </summary>
            public static CultureInfo Culture { get; } = new("dv-MV");
        }

        /// <summary>
        /// Malawi (MWK)
        /// </summary>
        public sealed class MWK() : CurrencyInfo("Malawian Kwacha", NameLocalized, "MWK", "K", 454, Culture)
        {
            public const string Name = "Malawian Kwacha";
            public const string Code = "MWK";
            /// <summary>
            /// PGK uses the same "K".
            /// </summary>
            public const string Symbol = "K"; // &#75;
            public const int Number = 454;

            public static LocString NameLocalized { get; } = LocStrings.Currency_MWK;
            public static CultureInfo Culture { get; } = new("en-MW");
        }

        /// <summary>
        /// Mexico (MXN)
        /// </summary>
        public sealed class MXN() : CurrencyInfo("Mexican Peso", NameLocalized, "MXN", "$", 484, Culture)
        {
            public const string Name = "Mexican Peso";
            public const string Code = "MXN";
            /// <summary>
            /// Plain "$"; MXV shares this class's culture but not its symbol.
            /// </summary>
            public const string Symbol = "$";
            public const int Number = 484;

            public static LocString NameLocalized { get; } = LocStrings.Currency_MXN;
            public static CultureInfo Culture { get; } = new("es-MX");
        }

        /// <summary>
        /// Mexico (MXV)
        /// </summary>
        public sealed class MXV() : CurrencyInfo("Mexican Unidad de Inversion", NameLocalized, "MXV", "UDI", 979, Culture)
        {
            public const string Name = "Mexican Unidad de Inversion";
            public const string Code = "MXV";
            /// <summary>
            /// A three-letter symbol; GetCurrencyByNumber(979) returns this entry and 484 returns
            /// MXN.
            /// </summary>
            public const string Symbol = "UDI";
            public const int Number = 979;

            public static LocString NameLocalized { get; } = LocStrings.Currency_MXV;
            /// <summary>
            /// The same culture as MXN, built as a separate CultureInfo object.
            /// </summary>
            public static CultureInfo Culture { get; } = new("es-MX");
        }

        /// <summary>
        /// Malaysia (MYR)
        /// </summary>
        public sealed class MYR() : CurrencyInfo("Malaysian Ringgit", NameLocalized, "MYR", "RM", 458, Culture)
        {
            public const string Name = "Malaysian Ringgit";
            public const string Code = "MYR";
            /// <summary>
            /// A two-letter ASCII symbol.
            /// </summary>
            public const string Symbol = "RM";
            public const int Number = 458;

            public static LocString NameLocalized { get; } = LocStrings.Currency_MYR;
            public static CultureInfo Culture { get; } = new("ms-MY");
        }

        /// <summary>
        /// Mozambique (MZN)
        /// </summary>
        public sealed class MZN() : CurrencyInfo("Mozambican Metical", NameLocalized, "MZN", "MT", 943, Culture)
        {
            public const string Name = "Mozambican Metical";
            public const string Code = "MZN";
            /// <summary>
            /// A two-letter ASCII symbol.
            /// </summary>
            public const string Symbol = "MT";
            public const int Number = 943;

            public static LocString NameLocalized { get; } = LocStrings.Currency_MZN;
            public static CultureInfo Culture { get; } = new("pt-MZ");
        }

        /// <summary>
        /// Namibia (NAD)
        /// </summary>
        public sealed class NAD() : CurrencyInfo("Namibian Dollar", NameLocalized, "NAD", "$", 516, Culture)
        {
            public const string Name = "Namibian Dollar";
            public const string Code = "NAD";
            /// <summary>
            /// Plain "$", so the trailing comment is the only place here that names the code next
            /// to the symbol.
            /// </summary>
            public const string Symbol = "$"; // NAD
            public const int Number = 516;

            public static LocString NameLocalized { get; } = LocStrings.Currency_NAD;
            public static CultureInfo Culture { get; } = new("en-NA");
        }

        /// <summary>
        /// Nigeria (NGN)
        /// </summary>
        public sealed class NGN() : CurrencyInfo("Nigerian Naira", NameLocalized, "NGN", "₦", 566, Culture)
        {
            public const string Name = "Nigerian Naira";
            public const string Code = "NGN";
            /// <summary>
            /// A single non-ASCII symbol.
            /// </summary>
            public const string Symbol = "₦"; // &#8358;
            public const int Number = 566;

            public static LocString NameLocalized { get; } = LocStrings.Currency_NGN;
            public static CultureInfo Culture { get; } = new("en-NG");
        }

        /// <summary>
        /// Nicaragua (NIO)
        /// </summary>
        public sealed class NIO() : CurrencyInfo("Nicaraguan Córdoba", NameLocalized, "NIO", "C$", 558, Culture)
        {
            /// <summary>
            /// Contains an accented letter, so GetCurrencyByName matches only when the caller's
            /// string uses the same UTF-16 characters.
            /// </summary>
            public const string Name = "Nicaraguan Córdoba";
            public const string Code = "NIO";
            public const string Symbol = "C$";
            public const int Number = 558;

            public static LocString NameLocalized { get; } = LocStrings.Currency_NIO;
            public static CultureInfo Culture { get; } = new("es-NI");
        }

        /// <summary>
        /// Norway (NOK)
        /// </summary>
        public sealed class NOK() : CurrencyInfo("Norwegian Krone", NameLocalized, "NOK", "kr", 578, Culture)
        {
            public const string Name = "Norwegian Krone";
            public const string Code = "NOK";
            public const string Symbol = "kr";
            public const int Number = 578;

            public static LocString NameLocalized { get; } = LocStrings.Currency_NOK;
            /// <summary>
            /// Another "kr" entry; the culture differs from DKK's, ISK's and SEK's, but the symbol
            /// text is identical.
            /// </summary>
            public static CultureInfo Culture { get; } = new("nb-NO");
        }

        /// <summary>
        /// Nepal (NPR)
        /// </summary>
        public sealed class NPR() : CurrencyInfo("Nepalese Rupee", NameLocalized, "NPR", "रु", 524, Culture)
        {
            public const string Name = "Nepalese Rupee";
            public const string Code = "NPR";
            /// <summary>
            /// A symbol outside ASCII written with no reference comment.
            /// </summary>
            public const string Symbol = "रु";
            public const int Number = 524;

            public static LocString NameLocalized { get; } = LocStrings.Currency_NPR;
            public static CultureInfo Culture { get; } = new("ne-NP");
        }

        /// <summary>
        /// NZ (NZD)
        /// </summary>
        public sealed class NZD() : CurrencyInfo("New Zealand Dollar", NameLocalized, "NZD", "$", 554, Culture)
        {
            public const string Name = "New Zealand Dollar";
            public const string Code = "NZD";
            /// <summary>
            /// Plain "$", part of the dollar group.
            /// </summary>
            public const string Symbol = "$";
            public const int Number = 554;

            public static LocString NameLocalized { get; } = LocStrings.Currency_NZD;
            public static CultureInfo Culture { get; } = new("en-NZ");
        }

        /// <summary>
        /// Oman (OMR)
        /// </summary>
        public sealed class OMR() : CurrencyInfo("Omani Rial", NameLocalized, "OMR", "﷼", 512, Culture)
        {
            public const string Name = "Omani Rial";
            public const string Code = "OMR";
            /// <summary>
            /// Part of the group of four entries that share this symbol with IRR.
            /// </summary>
            public const string Symbol = "﷼"; // &#65020;
            public const int Number = 512;

            public static LocString NameLocalized { get; } = LocStrings.Currency_OMR;
            public static CultureInfo Culture { get; } = new("ar-OM");
        }

        /// <summary>
        /// Panama (PAB)
        /// </summary>
        public sealed class PAB() : CurrencyInfo("Panamanian Balboa", NameLocalized, "PAB", "B/.", 590, Culture)
        {
            public const string Name = "Panamanian Balboa";
            public const string Code = "PAB";
            /// <summary>
            /// Slash and period are both part of the symbol text.
            /// </summary>
            public const string Symbol = "B/."; // B/.
            public const int Number = 590;

            public static LocString NameLocalized { get; } = LocStrings.Currency_PAB;
            public static CultureInfo Culture { get; } = new("es-PA");
        }

        /// <summary>
        /// Peru (PEN)
        /// </summary>
        public sealed class PEN() : CurrencyInfo("Peruvian sol", NameLocalized, "PEN", "S/", 604, Culture)
        {
            /// <summary>
            /// The lower-case "sol" must be matched exactly by GetCurrencyByName; "Peruvian Sol"
            /// returns null.
            /// </summary>
            public const string Name = "Peruvian sol";
            public const string Code = "PEN";
            public const string Symbol = "S/";
            public const int Number = 604;

            public static LocString NameLocalized { get; } = LocStrings.Currency_PEN;
            public static CultureInfo Culture { get; } = new("es-PE");
        }

        /// <summary>
        /// Papua New Guinea (PGK)
        /// </summary>
        public sealed class PGK() : CurrencyInfo("Papua New Guinean Kina", NameLocalized, "PGK", "K", 598, Culture)
        {
            public const string Name = "Papua New Guinean Kina";
            public const string Code = "PGK";
            /// <summary>
            /// Same "K" as MWK.
            /// </summary>
            public const string Symbol = "K"; // &#75;
            public const int Number = 598;

            public static LocString NameLocalized { get; } = LocStrings.Currency_PGK;
            public static CultureInfo Culture { get; } = new("en-PG");
        }

        /// <summary>
        /// Philippines (PHP)
        /// </summary>
        public sealed class PHP() : CurrencyInfo("Philippine Peso", NameLocalized, "PHP", "₱", 608, Culture)
        {
            public const string Name = "Philippine Peso";
            public const string Code = "PHP";
            /// <summary>
            /// Same symbol as CUP.
            /// </summary>
            public const string Symbol = "₱"; // &#8369;
            public const int Number = 608;

            public static LocString NameLocalized { get; } = LocStrings.Currency_PHP;
            public static CultureInfo Culture { get; } = new("en-PH");
        }

        /// <summary>
        /// Pakistan (PKR)
        /// </summary>
        public sealed class PKR() : CurrencyInfo("Pakistani Rupee", NameLocalized, "PKR", "₨", 586, Culture)
        {
            public const string Name = "Pakistani Rupee";
            public const string Code = "PKR";
            /// <summary>
            /// Part of the group of four entries that share this symbol.
            /// </summary>
            public const string Symbol = "₨"; // &#8360;
            public const int Number = 586;

            public static LocString NameLocalized { get; } = LocStrings.Currency_PKR;
            public static CultureInfo Culture { get; } = new("en-PK");
        }

        /// <summary>
        /// Poland (PLN)
        /// </summary>
        public sealed class PLN() : CurrencyInfo("Polish Zloty", NameLocalized, "PLN", "zł", 985, Culture)
        {
            public const string Name = "Polish Zloty";
            public const string Code = "PLN";
            /// <summary>
            /// A two-letter symbol, with the second letter outside ASCII.
            /// </summary>
            public const string Symbol = "zł"; // &#122;&#322;
            public const int Number = 985;

            public static LocString NameLocalized { get; } = LocStrings.Currency_PLN;
            public static CultureInfo Culture { get; } = new("pl-PL");
        }

        /// <summary>
        /// Paraguay (PYG)
        /// </summary>
        public sealed class PYG() : CurrencyInfo("Paraguayan Guarani", NameLocalized, "PYG", "Gs", 600, Culture)
        {
            public const string Name = "Paraguayan Guarani";
            public const string Code = "PYG";
            /// <summary>
            /// A two-letter ASCII symbol.
            /// </summary>
            public const string Symbol = "Gs";
            public const int Number = 600;

            public static LocString NameLocalized { get; } = LocStrings.Currency_PYG;
            public static CultureInfo Culture { get; } = new("es-PY");
        }

        /// <summary>
        /// Qatar (QAR)
        /// </summary>
        public sealed class QAR() : CurrencyInfo("Qatari Riyal", NameLocalized, "QAR", "QR", 634, Culture)
        {
            public const string Name = "Qatari Riyal";
            public const string Code = "QAR";
            /// <summary>
            /// A two-letter ASCII symbol.
            /// </summary>
            public const string Symbol = "QR";
            public const int Number = 634;

            public static LocString NameLocalized { get; } = LocStrings.Currency_QAR;
            public static CultureInfo Culture { get; } = new("ar-QA");
        }

        /// <summary>
        /// Romania (RON)
        /// </summary>
        public sealed class RON() : CurrencyInfo("Romanian Leu", NameLocalized, "RON", "lei", 946, Culture)
        {
            public const string Name = "Romanian Leu";
            public const string Code = "RON";
            /// <summary>
            /// All lower case, and kept that way; GetSymbol() does no case conversion.
            /// </summary>
            public const string Symbol = "lei"; // lei
            public const int Number = 946;

            public static LocString NameLocalized { get; } = LocStrings.Currency_RON;
            public static CultureInfo Culture { get; } = new("ro-RO");
        }

        /// <summary>
        /// Serbia (RSD)
        /// </summary>
        public sealed class RSD() : CurrencyInfo("Serbian Dinar", NameLocalized, "RSD", "дин", 941, Culture)
        {
            public const string Name = "Serbian Dinar";
            public const string Code = "RSD";
            /// <summary>
            /// A three-letter symbol outside ASCII.
            /// </summary>
            public const string Symbol = "дин"; // &#1076;&#1080;&#1085;
            public const int Number = 941;

            public static LocString NameLocalized { get; } = LocStrings.Currency_RSD;
            /// <summary>
            /// A three-part culture name with a script subtag, like AZN's and BAM's.
            /// </summary>
            public static CultureInfo Culture { get; } = new("sr-Cyrl-RS");
        }

        /// <summary>
        /// Russia (RUB)
        /// </summary>
        public sealed class RUB() : CurrencyInfo("Russian Ruble", NameLocalized, "RUB", "₽", 643, Culture)
        {
            public const string Name = "Russian Ruble";
            public const string Code = "RUB";
            /// <summary>
            /// A single non-ASCII symbol.
            /// </summary>
            public const string Symbol = "₽"; // &#8381;
            public const int Number = 643;

            public static LocString NameLocalized { get; } = LocStrings.Currency_RUB;
            public static CultureInfo Culture { get; } = new("ru-RU");
        }

        /// <summary>
        /// Rwanda (RWF)
        /// </summary>
        public sealed class RWF() : CurrencyInfo("Rwandan Franc", NameLocalized, "RWF", "R₣", 646, Culture)
        {
            public const string Name = "Rwandan Franc";
            public const string Code = "RWF";
            /// <summary>
            /// An ASCII letter followed by a non-ASCII sign.
            /// </summary>
            public const string Symbol = "R₣";
            public const int Number = 646;

            public static LocString NameLocalized { get; } = LocStrings.Currency_RWF;
            public static CultureInfo Culture { get; } = new("en-RW");
        }

        /// <summary>
        /// Saudi Arabia (SAR)
        /// </summary>
        public sealed class SAR() : CurrencyInfo("Saudi Arabian Riyal", NameLocalized, "SAR", "﷼", 682, Culture)
        {
            public const string Name = "Saudi Arabian Riyal";
            public const string Code = "SAR";
            /// <summary>
            /// Part of the group of four entries that share this symbol with IRR.
            /// </summary>
            public const string Symbol = "﷼"; // &#65020;
            public const int Number = 682;

            public static LocString NameLocalized { get; } = LocStrings.Currency_SAR;
            public static CultureInfo Culture { get; } = new("ar-SA");
        }

        /// <summary>
        /// Solomon Islands (SBD)
        /// </summary>
        public sealed class SBD() : CurrencyInfo("Solomon Islander Dollar", NameLocalized, "SBD", "$", 90, Culture)
        {
            public const string Name = "Solomon Islander Dollar";
            public const string Code = "SBD";
            /// <summary>
            /// Plain "$", part of the dollar group.
            /// </summary>
            public const string Symbol = "$";
            public const int Number = 90;

            public static LocString NameLocalized { get; } = LocStrings.Currency_SBD;
            public static CultureInfo Culture { get; } = new("en-SB");
        }

        /// <summary>
        /// Seychelles (SCR)
        /// </summary>
        public sealed class SCR() : CurrencyInfo("Seychellois Rupee", NameLocalized, "SCR", "₨", 690, Culture)
        {
            public const string Name = "Seychellois Rupee";
            public const string Code = "SCR";
            /// <summary>
            /// Part of the group of four entries that share this symbol.
            /// </summary>
            public const string Symbol = "₨"; // &#8360;
            public const int Number = 690;

            public static LocString NameLocalized { get; } = LocStrings.Currency_SCR;
            public static CultureInfo Culture { get; } = new("en-SC");
        }

        /// <summary>
        /// Sudan (SDG)
        /// </summary>
        public sealed class SDG() : CurrencyInfo("Sudanese Pound", NameLocalized, "SDG", "LS", 938, Culture)
        {
            public const string Name = "Sudanese Pound";
            public const string Code = "SDG";
            /// <summary>
            /// SYP uses the same "LS".
            /// </summary>
            public const string Symbol = "LS";
            public const int Number = 938;

            public static LocString NameLocalized { get; } = LocStrings.Currency_SDG;
            public static CultureInfo Culture { get; } = new("en-SD");
        }

        /// <summary>
        /// Sweden (SEK)
        /// </summary>
        public sealed class SEK() : CurrencyInfo("Swedish Krona", NameLocalized, "SEK", "kr", 752, Culture)
        {
            public const string Name = "Swedish Krona";
            public const string Code = "SEK";
            /// <summary>
            /// Part of the "kr" group.
            /// </summary>
            public const string Symbol = "kr";
            public const int Number = 752;

            public static LocString NameLocalized { get; } = LocStrings.Currency_SEK;
            public static CultureInfo Culture { get; } = new("sv-SE");
        }

        /// <summary>
        /// Singapore (SGD)
        /// </summary>
        public sealed class SGD() : CurrencyInfo("Singapore Dollar", NameLocalized, "SGD", "$", 702, Culture)
        {
            public const string Name = "Singapore Dollar";
            public const string Code = "SGD";
            /// <summary>
            /// Plain "$", part of the dollar group.
            /// </summary>
            public const string Symbol = "$";
            public const int Number = 702;

            public static LocString NameLocalized { get; } = LocStrings.Currency_SGD;
            public static CultureInfo Culture { get; } = new("en-SG");
        }

        /// <summary>
        /// Saint Helena (SHP)
        /// </summary>
        public sealed class SHP() : CurrencyInfo("Saint Helenian Pound", NameLocalized, "SHP", "£", 654, Culture)
        {
            public const string Name = "Saint Helenian Pound";
            public const string Code = "SHP";
            /// <summary>
            /// Part of the "£" group.
            /// </summary>
            public const string Symbol = "£"; // &#163;
            public const int Number = 654;

            public static LocString NameLocalized { get; } = LocStrings.Currency_SHP;
            public static CultureInfo Culture { get; } = new("en-SH");
        }

        /// <summary>
        /// Sierra Leone (SLE)
        /// </summary>
        public sealed class SLE() : CurrencyInfo("Sierra Leonean Leone", NameLocalized, "SLE", "Le", 925, Culture)
        {
            public const string Name = "Sierra Leonean Leone";
            public const string Code = "SLE";
            /// <summary>
            /// A two-letter mixed-case symbol.
            /// </summary>
            public const string Symbol = "Le";
            public const int Number = 925;

            public static LocString NameLocalized { get; } = LocStrings.Currency_SLE;
            public static CultureInfo Culture { get; } = new("en-SL");
        }

        /// <summary>
        /// Somalia (SOS)
        /// </summary>
        public sealed class SOS() : CurrencyInfo("Somali Shilling", NameLocalized, "SOS", "S", 706, Culture)
        {
            public const string Name = "Somali Shilling";
            public const string Code = "SOS";
            /// <summary>
            /// A single-letter symbol.
            /// </summary>
            public const string Symbol = "S";
            public const int Number = 706;

            public static LocString NameLocalized { get; } = LocStrings.Currency_SOS;
            public static CultureInfo Culture { get; } = new("so-SO");
        }

        /// <summary>
        /// Suriname (SRD)
        /// </summary>
        public sealed class SRD() : CurrencyInfo("Surinamese Dollar", NameLocalized, "SRD", "$", 968, Culture)
        {
            public const string Name = "Surinamese Dollar";
            public const string Code = "SRD";
            /// <summary>
            /// Plain "$", so as with NAD the trailing comment is the only place here that pairs the
            /// code with the symbol.
            /// </summary>
            public const string Symbol = "$"; // SRD
            public const int Number = 968;

            public static LocString NameLocalized { get; } = LocStrings.Currency_SRD;
            public static CultureInfo Culture { get; } = new("nl-SR");
        }

        /// <summary>
        /// South Sudanese Pound (SSP)
        /// </summary>
        public sealed class SSP() : CurrencyInfo("South Sudanese Pound", NameLocalized, "SSP", "SSP", 728, Culture)
        {
            public const string Name = "South Sudanese Pound";
            public const string Code = "SSP";
            /// <summary>
            /// The symbol repeats the code, as with CHF.
            /// </summary>
            public const string Symbol = "SSP";
            public const int Number = 728;

            public static LocString NameLocalized { get; } = LocStrings.Currency_SSP;
            public static CultureInfo Culture { get; } = new("en-SS");
        }

        /// <summary>
        /// Sao Tome and Principe (STN)
        /// </summary>
        public sealed class STN() : CurrencyInfo("Sao Tomean Dobra", NameLocalized, "STN", "Db", 930, Culture)
        {
            public const string Name = "Sao Tomean Dobra";
            public const string Code = "STN";
            /// <summary>
            /// A two-letter mixed-case symbol.
            /// </summary>
            public const string Symbol = "Db";
            public const int Number = 930;

            public static LocString NameLocalized { get; } = LocStrings.Currency_STN;
            public static CultureInfo Culture { get; } = new("pt-ST");
        }

        /// <summary>
        /// Syria (SYP)
        /// </summary>
        public sealed class SYP() : CurrencyInfo("Syrian Pound", NameLocalized, "SYP", "LS", 760, Culture)
        {
            public const string Name = "Syrian Pound";
            public const string Code = "SYP";
            /// <summary>
            /// Same "LS" as SDG.
            /// </summary>
            public const string Symbol = "LS";
            public const int Number = 760;

            public static LocString NameLocalized { get; } = LocStrings.Currency_SYP;
            public static CultureInfo Culture { get; } = new("ar-SY");
        }

        /// <summary>
        /// Swaziland (SZL)
        /// </summary>
        public sealed class SZL() : CurrencyInfo("Swazi Lilangeni", NameLocalized, "SZL", "E", 748, Culture)
        {
            public const string Name = "Swazi Lilangeni";
            public const string Code = "SZL";
            /// <summary>
            /// A single-letter symbol.
            /// </summary>
            public const string Symbol = "E";
            public const int Number = 748;

            public static LocString NameLocalized { get; } = LocStrings.Currency_SZL;
            public static CultureInfo Culture { get; } = new("en-SZ");
        }

        /// <summary>
        /// Thailand (THB)
        /// </summary>
        public sealed class THB() : CurrencyInfo("Thai Baht", NameLocalized, "THB", "฿", 764, Culture)
        {
            public const string Name = "Thai Baht";
            public const string Code = "THB";
            /// <summary>
            /// A single non-ASCII symbol.
            /// </summary>
            public const string Symbol = "฿"; // &#3647;
            public const int Number = 764;

            public static LocString NameLocalized { get; } = LocStrings.Currency_THB;
            public static CultureInfo Culture { get; } = new("th-TH");
        }

        /// <summary>
        /// Tajikistan (TJS)
        /// </summary>
        public sealed class TJS() : CurrencyInfo("Tajikistani Somoni", NameLocalized, "TJS", "SM", 972, Culture)
        {
            public const string Name = "Tajikistani Somoni";
            public const string Code = "TJS";
            public const string Symbol = "SM";
            public const int Number = 972;

            public static LocString NameLocalized { get; } = LocStrings.Currency_TJS;
            /// <summary>
            /// Another three-part culture name with a script subtag.
            /// </summary>
            public static CultureInfo Culture { get; } = new("tg-Cyrl-TJ");
        }

        /// <summary>
        /// Turkmenistan (TMT)
        /// </summary>
        public sealed class TMT() : CurrencyInfo("Turkmenistani Manat", NameLocalized, "TMT", "m", 934, Culture)
        {
            public const string Name = "Turkmenistani Manat";
            public const string Code = "TMT";
            /// <summary>
            /// A single lower-case letter; case is kept exactly as written.
            /// </summary>
            public const string Symbol = "m"; // m
            public const int Number = 934;

            public static LocString NameLocalized { get; } = LocStrings.Currency_TMT;
            public static CultureInfo Culture { get; } = new("tk-TM");
        }

        /// <summary>
        /// Tunisia (TND)
        /// </summary>
        public sealed class TND() : CurrencyInfo("Tunisian Dinar", NameLocalized, "TND", "DT", 788, Culture)
        {
            public const string Name = "Tunisian Dinar";
            public const string Code = "TND";
            /// <summary>
            /// A two-letter ASCII symbol.
            /// </summary>
            public const string Symbol = "DT";
            public const int Number = 788;

            public static LocString NameLocalized { get; } = LocStrings.Currency_TND;
            public static CultureInfo Culture { get; } = new("ar-TN");
        }

        /// <summary>
        /// Tonga (TOP)
        /// </summary>
        public sealed class TOP() : CurrencyInfo("Tongan Pa’anga", NameLocalized, "TOP", "T$", 776, Culture)
        {
            /// <summary>
            /// The apostrophe in this name is a typographic one, so a caller typing a straight
            /// apostrophe gets null from GetCurrencyByName.
            /// </summary>
            public const string Name = "Tongan Pa’anga";
            public const string Code = "TOP";
            public const string Symbol = "T$";
            public const int Number = 776;

            public static LocString NameLocalized { get; } = LocStrings.Currency_TOP;
            public static CultureInfo Culture { get; } = new("en-TO");
        }

        /// <summary>
        /// Turkish (TRY)
        /// </summary>
        public sealed class TRY() : CurrencyInfo("Turkish Lira", NameLocalized, "TRY", "₺", 949, Culture)
        {
            public const string Name = "Turkish Lira";
            public const string Code = "TRY";
            /// <summary>
            /// A single non-ASCII symbol.
            /// </summary>
            public const string Symbol = "₺"; // &#8378;
            public const int Number = 949;

            public static LocString NameLocalized { get; } = LocStrings.Currency_TRY;
            public static CultureInfo Culture { get; } = new("tr-TR");
        }

        /// <summary>
        /// Trinidad and Tobago (TTD)
        /// </summary>
        public sealed class TTD() : CurrencyInfo("Trinidadian Dollar", NameLocalized, "TTD", "TT$", 780, Culture)
        {
            public const string Name = "Trinidadian Dollar";
            public const string Code = "TTD";
            /// <summary>
            /// A prefixed dollar symbol.
            /// </summary>
            public const string Symbol = "TT$";
            public const int Number = 780;

            public static LocString NameLocalized { get; } = LocStrings.Currency_TTD;
            public static CultureInfo Culture { get; } = new("en-TT");
        }

        /// <summary>
        /// Taiwan (TWD)
        /// </summary>
        public sealed class TWD() : CurrencyInfo("Taiwan Dollar", NameLocalized, "TWD", "NT$", 901, Culture)
        {
            public const string Name = "Taiwan Dollar";
            public const string Code = "TWD";
            public const string Symbol = "NT$";
            /// <summary>
            /// 901 is one of the few numbers above 900 that is not a fund, metal or unit code;
            /// nothing in this class treats any range specially.
            /// </summary>
            public const int Number = 901;

            public static LocString NameLocalized { get; } = LocStrings.Currency_TWD;
            public static CultureInfo Culture { get; } = new("zh-TW");
        }

        /// <summary>
        /// Tanzania (TZS)
        /// </summary>
        public sealed class TZS() : CurrencyInfo("Tanzanian Shilling", NameLocalized, "TZS", "TSh", 834, Culture)
        {
            public const string Name = "Tanzanian Shilling";
            public const string Code = "TZS";
            /// <summary>
            /// A three-letter mixed-case symbol.
            /// </summary>
            public const string Symbol = "TSh"; // TSh
            public const int Number = 834;

            public static LocString NameLocalized { get; } = LocStrings.Currency_TZS;
            public static CultureInfo Culture { get; } = new("sw-TZ");
        }

        /// <summary>
        /// Ukraine (UAH)
        /// </summary>
        public sealed class UAH() : CurrencyInfo("Ukranian Hryvnia", NameLocalized, "UAH", "₴", 980, Culture)
        {
            public const string Name = "Ukranian Hryvnia";
            public const string Code = "UAH";
            /// <summary>
            /// A single non-ASCII symbol.
            /// </summary>
            public const string Symbol = "₴"; // &#8372;
            public const int Number = 980;

            public static LocString NameLocalized { get; } = LocStrings.Currency_UAH;
            public static CultureInfo Culture { get; } = new("uk-UA");
        }

        /// <summary>
        /// Uganda (UGX)
        /// </summary>
        public sealed class UGX() : CurrencyInfo("Ugandan Shilling", NameLocalized, "UGX", "USh", 800, Culture)
        {
            public const string Name = "Ugandan Shilling";
            public const string Code = "UGX";
            /// <summary>
            /// A three-letter mixed-case symbol.
            /// </summary>
            public const string Symbol = "USh"; // USh
            public const int Number = 800;

            public static LocString NameLocalized { get; } = LocStrings.Currency_UGX;
            public static CultureInfo Culture { get; } = new("en-UG");
        }

        /// <summary>
        /// USD (USD)
        /// </summary>
        public sealed class USD() : CurrencyInfo("US Dollar", NameLocalized, "USD", "$", 840, Culture)
        {
            public const string Name = "US Dollar";
            /// <summary>
            /// GetCurrencyByCode("USD") finds this entry as the 144th comparison, after every code
            /// that sorts before it.
            /// </summary>
            public const string Code = "USD";
            public const string Symbol = "$";
            public const int Number = 840;

            public static LocString NameLocalized { get; } = LocStrings.Currency_USD;
            public static CultureInfo Culture { get; } = new("en-US");
        }

        /// <summary>
        /// USD, (USN)
        /// </summary>
        public sealed class USN() : CurrencyInfo("US Dollar, Next day", NameLocalized, "USN", "$", 997, Culture)
        {
            /// <summary>
            /// The comma is part of the name, so GetCurrencyByName needs it in exactly the same
            /// place.
            /// </summary>
            public const string Name = "US Dollar, Next day";
            public const string Code = "USN";
            public const string Symbol = "$";
            /// <summary>
            /// 997 is the largest number in the list.
            /// </summary>
            public const int Number = 997;

            public static LocString NameLocalized { get; } = LocStrings.Currency_USN;
            /// <summary>
            /// USD and XDR name the same culture, each as its own CultureInfo object.
            /// </summary>
            public static CultureInfo Culture { get; } = new("en-US");
        }

        /// <summary>
        /// Uruguay (UYI)
        /// </summary>
        public sealed class UYI() : CurrencyInfo("Uruguayan Peso en Unidades Indexadas", NameLocalized, "UYI", "UI", 940, Culture)
        {
            /// <summary>
            /// At 36 characters this is the second-longest name, after BAM's.
            /// </summary>
            public const string Name = "Uruguayan Peso en Unidades Indexadas";
            public const string Code = "UYI";
            public const string Symbol = "UI";
            public const int Number = 940;

            public static LocString NameLocalized { get; } = LocStrings.Currency_UYI;
            /// <summary>
            /// UYU names the same culture.
            /// </summary>
            public static CultureInfo Culture { get; } = new("es-UY");
        }

        /// <summary>
        /// Uruguay (UYU)
        /// </summary>
        public sealed class UYU() : CurrencyInfo("Uruguayan Peso", NameLocalized, "UYU", "$U", 858, Culture)
        {
            public const string Name = "Uruguayan Peso";
            public const string Code = "UYU";
            /// <summary>
            /// The dollar sign comes before the letter here; an exact test against "$" does not
            /// match.
            /// </summary>
            public const string Symbol = "$U"; // $U
            public const int Number = 858;

            public static LocString NameLocalized { get; } = LocStrings.Currency_UYU;
            public static CultureInfo Culture { get; } = new("es-UY");
        }

        /// <summary>
        /// Uzbekistan (UZS)
        /// </summary>
        public sealed class UZS() : CurrencyInfo("Uzbekistani Sum", NameLocalized, "UZS", "лв", 860, Culture)
        {
            public const string Name = "Uzbekistani Sum";
            public const string Code = "UZS";
            /// <summary>
            /// Same symbol as KGS.
            /// </summary>
            public const string Symbol = "лв"; // &#1083;&#1074;
            public const int Number = 860;

            public static LocString NameLocalized { get; } = LocStrings.Currency_UZS;
            /// <summary>
            /// A three-part culture name with a script subtag.
            /// </summary>
            public static CultureInfo Culture { get; } = new("uz-Latn-UZ");
        }

        /// <summary>
        /// Venezuela (VED)
        /// </summary>
        public sealed class VED() : CurrencyInfo("Venezuelan Bolívar Digital", NameLocalized, "VED", "Bs.", 926, Culture)
        {
            /// <summary>
            /// Contains an accented letter, so name lookups must use the same character.
            /// </summary>
            public const string Name = "Venezuelan Bolívar Digital";
            public const string Code = "VED";
            public const string Symbol = "Bs.";
            public const int Number = 926;

            public static LocString NameLocalized { get; } = LocStrings.Currency_VED;
            /// <summary>
            /// VES and XSU name the same culture.
            /// </summary>
            public static CultureInfo Culture { get; } = new("es-VE");
        }

        /// <summary>
        /// Venezuela (VES)
        /// </summary>
        public sealed class VES() : CurrencyInfo("Venezuelan Bolívar Soberano", NameLocalized, "VES", "Bs.", 928, Culture)
        {
            public const string Name = "Venezuelan Bolívar Soberano";
            public const string Code = "VES";
            /// <summary>
            /// Same symbol and culture as VED; GetCurrencyByNumber(928) returns this entry and 926
            /// returns VED.
            /// </summary>
            public const string Symbol = "Bs.";
            public const int Number = 928;

            public static LocString NameLocalized { get; } = LocStrings.Currency_VES;
            public static CultureInfo Culture { get; } = new("es-VE");
        }

        /// <summary>
        /// Vietnam (VND)
        /// </summary>
        public sealed class VND() : CurrencyInfo("Vietnamese Dong", NameLocalized, "VND", "₫", 704, Culture)
        {
            public const string Name = "Vietnamese Dong";
            public const string Code = "VND";
            /// <summary>
            /// A single non-ASCII symbol.
            /// </summary>
            public const string Symbol = "₫"; // &#8363;
            public const int Number = 704;

            public static LocString NameLocalized { get; } = LocStrings.Currency_VND;
            public static CultureInfo Culture { get; } = new("vi-VN");
        }

        /// <summary>
        /// Vanuatu (VUV)
        /// </summary>
        public sealed class VUV() : CurrencyInfo("Ni-Vanuatu Vatu", NameLocalized, "VUV", "VT", 548, Culture)
        {
            public const string Name = "Ni-Vanuatu Vatu";
            public const string Code = "VUV";
            /// <summary>
            /// A two-letter ASCII symbol.
            /// </summary>
            public const string Symbol = "VT"; // VT
            public const int Number = 548;

            public static LocString NameLocalized { get; } = LocStrings.Currency_VUV;
            public static CultureInfo Culture { get; } = new("en-VU");
        }

        /// <summary>
        /// Samoa (WST)
        /// </summary>
        public sealed class WST() : CurrencyInfo("Samoan Tala", NameLocalized, "WST", "$", 882, Culture)
        {
            public const string Name = "Samoan Tala";
            public const string Code = "WST";
            /// <summary>
            /// Plain "$", part of the dollar group.
            /// </summary>
            public const string Symbol = "$";
            public const int Number = 882;

            public static LocString NameLocalized { get; } = LocStrings.Currency_WST;
            public static CultureInfo Culture { get; } = new("en-WS");
        }

        /// <summary>
        /// Congo/Brazzaville (XAF)
        /// </summary>
        public sealed class XAF() : CurrencyInfo("Central African CFA Franc, BEAC", NameLocalized, "XAF", "F.CFA", 950, Culture)
        {
            /// <summary>
            /// The comma is part of the name and must be present for GetCurrencyByName to match.
            /// </summary>
            public const string Name = "Central African CFA Franc, BEAC";
            public const string Code = "XAF";
            /// <summary>
            /// At five characters this is the longest symbol, shared with XOF.
            /// </summary>
            public const string Symbol = "F.CFA";
            public const int Number = 950;

            public static LocString NameLocalized { get; } = LocStrings.Currency_XAF;
            public static CultureInfo Culture { get; } = new("fr-CM");
        }

        /// <summary>
        /// East Caribbean Dollar (XCD)
        /// </summary>
        public sealed class XCD() : CurrencyInfo("East Caribbean Dollar", NameLocalized, "XCD", "$", 951, Culture)
        {
            public const string Name = "East Caribbean Dollar";
            public const string Code = "XCD";
            public const string Symbol = "$";
            public const int Number = 951;

            public static LocString NameLocalized { get; } = LocStrings.Currency_XCD;
            /// <summary>
            /// A single culture for a currency code that several countries use, so formatting
            /// through GetCulture() always follows en-KN.
            /// </summary>
            public static CultureInfo Culture { get; } = new("en-KN");
        }

        /// <summary>
        /// Netherlands Antilles (XCG)
        /// </summary>
        public sealed class XCG() : CurrencyInfo("Caribbean Guilder", NameLocalized, "XCG", "Cg", 532, Culture)
        {
            public const string Name = "Caribbean Guilder";
            public const string Code = "XCG";
            public const string Symbol = "Cg";
            /// <summary>
            /// 532 and AWG's 533 are adjacent numbers, but the lookup matches exactly, so neither
            /// number finds the other entry.
            /// </summary>
            public const int Number = 532;

            public static LocString NameLocalized { get; } = LocStrings.Currency_XCG;
            public static CultureInfo Culture { get; } = new("nl-CW");
        }

        /// <summary>
        /// International Monetary Fund (XDR)
        /// </summary>
        public sealed class XDR() : CurrencyInfo("IMF Special Drawing Rights", NameLocalized, "XDR", "SDR", 960, Culture)
        {
            public const string Name = "IMF Special Drawing Rights";
            public const string Code = "XDR";
            public const string Symbol = "SDR";
            public const int Number = 960;

            public static LocString NameLocalized { get; } = LocStrings.Currency_XDR;
            /// <summary>
            /// XDR, USD and USN each build their own en-US CultureInfo object.
            /// </summary>
            public static CultureInfo Culture { get; } = new("en-US");
        }

        /// <summary>
        /// Senegal (XOF)
        /// </summary>
        public sealed class XOF() : CurrencyInfo("West African CFA Franc, BCEAO", NameLocalized, "XOF", "F.CFA", 952, Culture)
        {
            public const string Name = "West African CFA Franc, BCEAO";
            public const string Code = "XOF";
            /// <summary>
            /// Same "F.CFA" as XAF; the codes and numbers (952 against 950) separate them.
            /// </summary>
            public const string Symbol = "F.CFA";
            public const int Number = 952;

            public static LocString NameLocalized { get; } = LocStrings.Currency_XOF;
            public static CultureInfo Culture { get; } = new("fr-SN");
        }

        /// <summary>
        /// French Polynesia (XPF)
        /// </summary>
        public sealed class XPF() : CurrencyInfo("CFP Franc", NameLocalized, "XPF", "F", 953, Culture)
        {
            public const string Name = "CFP Franc";
            public const string Code = "XPF";
            /// <summary>
            /// A single-letter symbol.
            /// </summary>
            public const string Symbol = "F";
            public const int Number = 953;

            public static LocString NameLocalized { get; } = LocStrings.Currency_XPF;
            public static CultureInfo Culture { get; } = new("fr-PF");
        }

        /// <summary>
        /// XSU (XSU)
        /// </summary>
        public sealed class XSU() : CurrencyInfo("Sucre", NameLocalized, "XSU", "XSU", 994, Culture)
        {
            public const string Name = "Sucre";
            public const string Code = "XSU";
            /// <summary>
            /// The symbol repeats the code, as with CHF and SSP.
            /// </summary>
            public const string Symbol = "XSU";
            public const int Number = 994;

            public static LocString NameLocalized { get; } = LocStrings.Currency_XSU;
            /// <summary>
            /// The same culture as VED and VES, built as a separate object.
            /// </summary>
            public static CultureInfo Culture { get; } = new("es-VE");
        }

        /// <summary>
        /// Côte d’Ivoire (XUA)
        /// </summary>
        public sealed class XUA() : CurrencyInfo("ADB Unit of Account", NameLocalized, "XUA", "XUA", 965, Culture)
        {
            public const string Name = "ADB Unit of Account";
            public const string Code = "XUA";
            /// <summary>
            /// The symbol repeats the code.
            /// </summary>
            public const string Symbol = "XUA";
            public const int Number = 965;

            public static LocString NameLocalized { get; } = LocStrings.Currency_XUA;
            public static CultureInfo Culture { get; } = new("fr-CI");
        }

        /// <summary>
        /// Yemen (YER)
        /// </summary>
        public sealed class YER() : CurrencyInfo("Yemeni Rial", NameLocalized, "YER", "﷼", 886, Culture)
        {
            public const string Name = "Yemeni Rial";
            public const string Code = "YER";
            /// <summary>
            /// Part of the group of four entries that share this symbol with IRR.
            /// </summary>
            public const string Symbol = "﷼"; // &#65020;
            public const int Number = 886;

            public static LocString NameLocalized { get; } = LocStrings.Currency_YER;
            public static CultureInfo Culture { get; } = new("ar-YE");
        }

        /// <summary>
        /// South Africa (ZAR)
        /// </summary>
        public sealed class ZAR() : CurrencyInfo("South African Rand", NameLocalized, "ZAR", "R", 710, Culture)
        {
            public const string Name = "South African Rand";
            public const string Code = "ZAR";
            /// <summary>
            /// A single-letter symbol.
            /// </summary>
            public const string Symbol = "R";
            public const int Number = 710;

            public static LocString NameLocalized { get; } = LocStrings.Currency_ZAR;
            public static CultureInfo Culture { get; } = new("en-ZA");
        }

        /// <summary>
        /// Zambia (ZMW)
        /// </summary>
        public sealed class ZMW() : CurrencyInfo("Zambian Kwacha", NameLocalized, "ZMW", "ZK", 967, Culture)
        {
            public const string Name = "Zambian Kwacha";
            public const string Code = "ZMW";
            /// <summary>
            /// A two-letter ASCII symbol.
            /// </summary>
            public const string Symbol = "ZK";
            public const int Number = 967;

            public static LocString NameLocalized { get; } = LocStrings.Currency_ZMW;
            public static CultureInfo Culture { get; } = new("en-ZM");
        }

        /// <summary>
        /// Zimbabwe (ZWG)
        /// </summary>
        public sealed class ZWG() : CurrencyInfo("Zimbabwean Gold", NameLocalized, "ZWG", "ZWG", 924, Culture)
        {
            public const string Name = "Zimbabwean Gold";
            public const string Code = "ZWG";
            /// <summary>
            /// The symbol repeats the code; as the last of the 165 entries,
            /// GetCurrencyByCode("ZWG") compares every code before returning it.
            /// </summary>
            public const string Symbol = "ZWG";
            public const int Number = 924;

            public static LocString NameLocalized { get; } = LocStrings.Currency_ZWG;
            /// <summary>
            /// Like every Culture here, it is built during AllCurrencies initialization, so a name
            /// the runtime rejects would stop the list from being built.
            /// </summary>
            public static CultureInfo Culture { get; } = new("en-ZW");
        }
    }
}
