using System.Collections.Specialized;
using System.Globalization;
using System.Reflection;
using Newtonsoft.Json;
using DrabeTia.Core.Localization;
using DrabeTia.Core.Models;
using DrabeTia.Core.Models.AppSettings;
using DrabeTia.Core.Types;

namespace DrabeTia.Core.Properties
{
    /// <summary>
    /// The application settings model, filled from the defaults in Settings.Designer.cs. The fixed
    /// values are read from those defaults on every access; the user values start from them and
    /// are then loaded from and saved to the settings file.
    /// </summary>
    public class AppSettings : IAppSettings
    {
        private static Settings Defaults => Settings.Default;

        /// <summary>
        /// The text of a setting's DefaultSettingValueAttribute.
        /// </summary>
        private static string DefaultText(string aName) => (string)Defaults.Properties[aName].DefaultValue;

        /// <summary>
        /// String defaults are stored JSON-quoted ("\"heading\"").
        /// </summary>
        private static string Unquote(string aValue) => aValue.StartsWith('"') ? JsonConvert.DeserializeObject<string>(aValue) : aValue;

        /// <summary>
        /// A JsonValue setting holds its value as JSON text of the declared type: key-value pairs as
        /// Key and Value properties, list items with their "$type".
        /// </summary>
        private static T FromJsonValue<T>(JsonValue aValue) =>
            JsonConvert.DeserializeObject<T>(aValue.ValueJson, new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.Objects });

        private static List<string> ToList(StringCollection someValues) => someValues.Cast<string>().ToList();

        public Assembly LocalizationResourceAssembly => typeof(AppSettings).Assembly;
        public Type LocalizedStaticStringsClass => typeof(StaticStrings);
        public int DefaultShallDemandWeight => Defaults.DefaultShallDemandWeight;
        public int DefaultShouldDemandWeight => Defaults.DefaultShouldDemandWeight;
        public string LocalizationResourceBaseName => Unquote(Defaults.LocalizationResourceBaseName);
        public LocString DefaultShallDemandKey => Defaults.DefaultShallDemandKey;
        public LocString DefaultShouldDemandKey => Defaults.DefaultShouldDemandKey;
        public Dictionary<LocString, DemandsAndComplianceTypeSettingsModel> DefaultDemandComplianceTypes =>
            FromJsonValue<Dictionary<LocString, DemandsAndComplianceTypeSettingsModel>>(Defaults.DefaultDemandComplianceTypes);
        public int ExcelSheetNameMaximumLength => Defaults.ExcelSheetNameMaximumLength;
        public string ExcelSheetPassword => Unquote(Defaults.ExcelSheetPassword);
        public int MaxWordTocLevel => Defaults.MaxWordTocLevel;
        public string Heading => Unquote(Defaults.Heading);
        public string FootNotePart => Unquote(Defaults.FootNotePart);
        public string Caption => Unquote(Defaults.Caption);
        public int MaxNumRecentFiles => Defaults.MaxNumRecentFiles;
        public List<string> AppLocales => ToList(Defaults.AppLocales);
        public List<KeywordsForDemandTypeSettingsModel> DefaultKeywordsForDemandTypes =>
            FromJsonValue<List<KeywordsForDemandTypeSettingsModel>>(Defaults.DefaultKeywordsForDemandTypes);
        public CultureInfo DefaultAppLocale => Defaults.DefaultAppLocale;
        public double DefaultTotalWeightDemandDocuments => Defaults.DefaultTotalWeightDemandDocuments;
        public double DefaultTotalWeightFunctionalDemandDocuments => Defaults.DefaultTotalWeightFunctionalDemandDocuments;
        public double DefaultTotalWeightPriceLists => Defaults.DefaultTotalWeightPriceLists;
        public string SendFeedbackUrl => Unquote(Defaults.SendFeedbackUrl);
        public string BackupsFolderName => Unquote(Defaults.BackupsFolderName);
        public PTPhraseGroupModel StandardSearchPhrases => FromJsonValue<PTPhraseGroupModel>(Defaults.StandardSearchPhrases);
        public string AppName => Unquote(Defaults.AppName);
        public string AppWebsiteUrl => Unquote(Defaults.AppWebsiteUrl);
        public List<string> SelectedSearchPhrasesDefaultValue => ToList(Defaults.SelectedSearchPhrasesDefaultValue);
        public string LicenseActivationUrl => Unquote(Defaults.LicenseActivationUrl);
        public string AppShopUrl => Unquote(Defaults.AppShopUrl);
        public List<string> TopCurrencies => ToList(Defaults.TopCurrencies);

        /// <summary>
        /// "(Default)" stands for the language of the system.
        /// </summary>
        public CultureInfo UserLocale { get; set; } = DefaultText(nameof(UserLocale)) == "(Default)"
            ? CultureInfo.CurrentUICulture
            : new CultureInfo(DefaultText(nameof(UserLocale)));
        public PTPhraseGroupModel CustomSearchPhrases { get; set; } = FromJsonValue<PTPhraseGroupModel>(Defaults.CustomSearchPhrases);
        public List<string> SelectedSearchPhrases { get; set; } = ToList(Defaults.SelectedSearchPhrases);
        public List<RecentFileModel> RecentProjects { get; set; } = FromJsonValue<List<RecentFileModel>>(Defaults.RecentProjects);

        /// <summary>
        /// "(Virtual)": no folder is stored by default; the program gives one, here the user's
        /// documents folder.
        /// </summary>
        public virtual string UserSaveDir { get; set; } = DefaultText(nameof(UserSaveDir)) == "(Virtual)"
            ? Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments)
            : DefaultText(nameof(UserSaveDir));
        public BackupPolicy BackupPolicy { get; set; } = Defaults.BackupPolicy;
    }
}
