using Newtonsoft.Json;
using DrabeTia.Core.Models;
using DrabeTia.Core.Models.AppSettings;
using DrabeTia.Core.Types;
using System;
using System.Collections.Generic;
using System.Globalization;

namespace DrabeTia.Core.Properties
{
    /// <summary>
    /// Application settings split into fixed values, which are marked JsonIgnore so a saved file
    /// never overrides them, and user values that round-trip through the settings file.
    /// </summary>
    public interface IAppSettings
    {
        // NOTE: These properties must be defined so they are not saved to file or default settings are loaded
        [JsonIgnore] //Note: Do not save to Settings file
        System.Reflection.Assembly LocalizationResourceAssembly { get; }
        [JsonIgnore] //Note: Do not save to Settings file
        Type LocalizedStaticStringsClass { get; }
        [JsonIgnore] //Note: Do not save to Settings file
        int DefaultShallDemandWeight { get; }
        [JsonIgnore] //Note: Do not save to Settings file
        int DefaultShouldDemandWeight { get; }
        [JsonIgnore] //Note: Do not save to Settings file
        string LocalizationResourceBaseName { get; }
        [JsonIgnore] //Note: Do not save to Settings file
        LocString DefaultShallDemandKey { get; }
        [JsonIgnore] //Note: Do not save to Settings file
        LocString DefaultShouldDemandKey { get; }
        [JsonIgnore] //Note: Do not save to Settings file
        Dictionary<LocString, DemandsAndComplianceTypeSettingsModel> DefaultDemandComplianceTypes { get; }
        [JsonIgnore] //Note: Do not save to Settings file
        int ExcelSheetNameMaximumLength { get; }
        [JsonIgnore] //Note: Do not save to Settings file
        string ExcelSheetPassword { get; }
        [JsonIgnore] //Note: Do not save to Settings file
        int MaxWordTocLevel { get; }
        [JsonIgnore] //Note: Do not save to Settings file
        string Heading { get; }
        [JsonIgnore] //Note: Do not save to Settings file
        string FootNotePart { get; }
        [JsonIgnore] //Note: Do not save to Settings file
        string Caption { get; }
        [JsonIgnore] //Note: Do not save to Settings file
        int MaxNumRecentFiles { get; }
        [JsonIgnore] // Note: Do not save to Settings file
        List<string> AppLocales { get; }
        [JsonIgnore] // Note: Do not save to Settings file
        List<KeywordsForDemandTypeSettingsModel> DefaultKeywordsForDemandTypes { get; }
        [JsonIgnore] //Note: Do not save to Settings file
        CultureInfo DefaultAppLocale { get; }
        [JsonIgnore] //Note: Do not save to Settings file
        double DefaultTotalWeightDemandDocuments { get; }
        [JsonIgnore] //Note: Do not save to Settings file
        double DefaultTotalWeightFunctionalDemandDocuments { get; }
        [JsonIgnore] //Note: Do not save to Settings file
        double DefaultTotalWeightPriceLists { get; }
        [JsonIgnore] //Note: Do not save to Settings file
        string SendFeedbackUrl { get; }        
        [JsonIgnore] //Note: Do not save to Settings file
        string BackupsFolderName { get; }
        [JsonIgnore] //Note: Do not save to Settings file
        PTPhraseGroupModel StandardSearchPhrases { get; }
        [JsonIgnore] //Note: Do not save to Settings file
        string AppName { get; }
        [JsonIgnore] //Note: Do not save to Settings file
        string AppWebsiteUrl { get; }
        [JsonIgnore] //Note: Do not save to Settings file
        List<string> SelectedSearchPhrasesDefaultValue { get; }
        [JsonIgnore] //Note: Do not save to Settings file
        string LicenseActivationUrl { get; }
        [JsonIgnore] //Note: Do not save to Settings file
        string AppShopUrl { get; }
        [JsonIgnore] //Note: Do not save to Settings file
        List<string> TopCurrencies { get; }

        // NOTE: These properties may be saved to file
        CultureInfo UserLocale { get; set; }
        PTPhraseGroupModel CustomSearchPhrases { get; set; }
        List<string> SelectedSearchPhrases { get; set; }
        List<RecentFileModel> RecentProjects { get; set; }
        string UserSaveDir { get; set; }
        /// <summary>
        /// Saved by name rather than number, because BackupPolicy uses StringEnumConverter.
        /// </summary>
        BackupPolicy BackupPolicy { get; set; }


    }
}
