using System;
using System.Collections.Specialized;
using System.Configuration;
using System.Diagnostics;
using System.Globalization;

namespace DrabeTia.Core.Properties
{
    [System.Runtime.CompilerServices.CompilerGenerated()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "17.14.0.0")]
    internal sealed class Settings : System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = (Settings)SettingsBase.Synchronized(new Settings());

        public static Settings Default => defaultInstance;

        [ApplicationScopedSettingAttribute()]
        [DebuggerNonUserCodeAttribute()]
        [DefaultSettingValueAttribute("0")]
        public int DefaultShallDemandWeight => (int)this[nameof(DefaultShallDemandWeight)];

        [ApplicationScopedSettingAttribute()]
        [DebuggerNonUserCodeAttribute()]
        [DefaultSettingValueAttribute("8")]
        public int DefaultShouldDemandWeight => (int)this[nameof(DefaultShouldDemandWeight)];

        [ApplicationScopedSettingAttribute()]
        [DebuggerNonUserCodeAttribute()]
        [DefaultSettingValueAttribute("\"DrabeTia.Core.Localization.Strings\"")]
        public string LocalizationResourceBaseName => (string)this[nameof(LocalizationResourceBaseName)];

        [UserScopedSettingAttribute()]
        [DebuggerNonUserCodeAttribute()]
        [DefaultSettingValueAttribute("(Default)")]
        public CultureInfo UserLocale
        {
            get => (CultureInfo)this[nameof(UserLocale)];
            set => this[nameof(UserLocale)] = value;
        }

        [UserScopedSettingAttribute()]
        [DebuggerNonUserCodeAttribute()]
        [DefaultSettingValueAttribute("(Virtual)")]
        public string UserSaveDir
        {
            get => (string)this[nameof(UserSaveDir)];
            set => this[nameof(UserSaveDir)] = value;
        }

        [ApplicationScopedSettingAttribute()]
        [DebuggerNonUserCodeAttribute()]
        [DefaultSettingValueAttribute("DemandComplianceType_ShallDemand")]
        public DrabeTia.Core.Models.LocString DefaultShallDemandKey => (DrabeTia.Core.Models.LocString)this[nameof(DefaultShallDemandKey)];

        [ApplicationScopedSettingAttribute()]
        [DebuggerNonUserCodeAttribute()]
        [DefaultSettingValueAttribute("DemandComplianceType_ShouldDemand_Important_4options")]
        public DrabeTia.Core.Models.LocString DefaultShouldDemandKey => (DrabeTia.Core.Models.LocString)this[nameof(DefaultShouldDemandKey)];

        [ApplicationScopedSettingAttribute()]
        [DebuggerNonUserCodeAttribute()]
        [DefaultSettingValueAttribute(@"{
  ""Type"": ""Dictionary<LocString, Models.AppSettings.DemandsAndComplianceTypeSettingsModel>"",
  ""Value"" : {
    ""DemandComplianceType_ShallDemand"": {
      ""IsShallDemand"":  true,
      ""Weight"":         0.0,
      ""Options"": [
        { ""Key"": ""None"", ""Value"":  0.0 },
        { ""Key"": ""Fully"", ""Value"":  1.0 }
      ]
    },
    ""DemandComplianceType_ShouldDemand_Important_2options"": {
      ""IsShallDemand"":  false,
      ""Weight"":         1.0,
      ""Options"": [
        { ""Key"": ""None"", ""Value"":  0.0 },
        { ""Key"": ""Fully"", ""Value"":  1.0 }
      ]
    },
    ""DemandComplianceType_ShouldDemand_Important_3options"": {
      ""IsShallDemand"":  false,
      ""Weight"":         1.0,
      ""Options"": [
        { ""Key"": ""None"", ""Value"":  0.0 },
        { ""Key"": ""Partly"", ""Value"":  0.5 },
        { ""Key"": ""Fully"", ""Value"":  1.0 }
      ]
    },
    ""DemandComplianceType_ShouldDemand_Important_4options"": {
      ""IsShallDemand"":  false,
      ""Weight"":     0.5,
      ""Options"": [
        { ""Key"": ""None"", ""Value"":  0.0 },
        { ""Key"": ""Partly"", ""Value"":  0.33 },
        { ""Key"": ""Mainly"", ""Value"":  0.67 },
        { ""Key"": ""Fully"", ""Value"":  1.0 }
      ]
    },
    ""DemandComplianceType_ShouldDemand_Critical_2options"": {
      ""IsShallDemand"":  false,
      ""Weight"":         2.0,
      ""Options"": [
        { ""Key"": ""None"", ""Value"":  0.0 },
        { ""Key"": ""Fully"", ""Value"":  1.0 }
      ]
    },
    ""DemandComplianceType_ShouldDemand_Critical_3options"": {
      ""IsShallDemand"":  false,
      ""Weight"":         2.0,
      ""Options"": [
        { ""Key"": ""None"", ""Value"":  0.0 },
        { ""Key"": ""Partly"", ""Value"":  0.5 },
        { ""Key"": ""Fully"", ""Value"":  1.0 }
      ]
    },
    ""DemandComplianceType_ShouldDemand_Critical_4options"": {
      ""IsShallDemand"":  false,
      ""Weight"":         2.0,
      ""Options"": [
        { ""Key"": ""None"", ""Value"":  0.0 },
        { ""Key"": ""Partly"", ""Value"":  0.33 },
        { ""Key"": ""Mainly"", ""Value"":  0.67 },
        { ""Key"": ""Fully"", ""Value"":  1.0 }
      ]
    },
    ""DemandComplianceType_ShouldDemand_VeryImportant_2options"": {
      ""IsShallDemand"":  false,
      ""Weight"":         1.0,
      ""Options"": [
        { ""Key"": ""None"", ""Value"":  0.0 },
        { ""Key"": ""Fully"", ""Value"":  1.0 }
      ]
    },
    ""DemandComplianceType_ShouldDemand_VeryImportant_3options"": {
      ""IsShallDemand"":  false,
      ""Weight"":         1.0,
      ""Options"": [
        { ""Key"": ""None"", ""Value"":  0.0 },
        { ""Key"": ""Partly"", ""Value"":  0.5 },
        { ""Key"": ""Fully"", ""Value"":  1.0 }
      ]
    },
    ""DemandComplianceType_ShouldDemand_VeryImportant_4options"": {
      ""IsShallDemand"":  false,
      ""Weight"":     1.0,
      ""Options"": [
        { ""Key"": ""None"", ""Value"":  0.0 },
        { ""Key"": ""Partly"", ""Value"":  0.33 },
        { ""Key"": ""Mainly"", ""Value"":  0.67 },
        { ""Key"": ""Fully"", ""Value"":  1.0 }
      ]
    },
    ""DemandComplianceType_ShouldDemand_LessImportant_2options"": {
      ""IsShallDemand"":  false,
      ""Weight"":         0.5,
      ""Options"": [
        { ""Key"": ""None"", ""Value"":  0.0 },
        { ""Key"": ""Fully"", ""Value"":  1.0 }
      ]
    },
    ""DemandComplianceType_ShouldDemand_LessImportant_3options"": {
      ""IsShallDemand"":  false,
      ""Weight"":         0.5,
      ""Options"": [
        { ""Key"": ""None"", ""Value"":  0.0 },
        { ""Key"": ""Partly"", ""Value"":  0.5 },
        { ""Key"": ""Fully"", ""Value"":  1.0 }
      ]
    },
    ""DemandComplianceType_ShouldDemand_LessImportant_4options"": {
      ""IsShallDemand"":  false,
      ""Weight"":         0.25,
      ""Options"": [
        { ""Key"": ""None"", ""Value"":  0.0 },
        { ""Key"": ""Partly"", ""Value"":  0.33 },
        { ""Key"": ""Mainly"", ""Value"":  0.67 },
        { ""Key"": ""Fully"", ""Value"":  1.0 }
      ]
    }
  }
}")]
        public DrabeTia.Core.Models.AppSettings.JsonValue DefaultDemandComplianceTypes => (DrabeTia.Core.Models.AppSettings.JsonValue)this[nameof(DefaultDemandComplianceTypes)];

        [ApplicationScopedSettingAttribute()]
        [DebuggerNonUserCodeAttribute()]
        [DefaultSettingValueAttribute("31")]
        public int ExcelSheetNameMaximumLength => (int)this[nameof(ExcelSheetNameMaximumLength)];

        [ApplicationScopedSettingAttribute()]
        [DebuggerNonUserCodeAttribute()]
        [DefaultSettingValueAttribute("\"protected\"")]
        public string ExcelSheetPassword => (string)this[nameof(ExcelSheetPassword)];

        [ApplicationScopedSettingAttribute()]
        [DebuggerNonUserCodeAttribute()]
        [DefaultSettingValueAttribute("11")]
        public int MaxWordTocLevel => (int)this[nameof(MaxWordTocLevel)];

        [ApplicationScopedSettingAttribute()]
        [DebuggerNonUserCodeAttribute()]
        [DefaultSettingValueAttribute("\"heading\"")]
        public string Heading => (string)this[nameof(Heading)];

        [ApplicationScopedSettingAttribute()]
        [DebuggerNonUserCodeAttribute()]
        [DefaultSettingValueAttribute("\"otnot\"")]
        public string FootNotePart => (string)this[nameof(FootNotePart)];

        [ApplicationScopedSettingAttribute()]
        [DebuggerNonUserCodeAttribute()]
        [DefaultSettingValueAttribute("\"caption\"")]
        public string Caption => (string)this[nameof(Caption)];

        [UserScopedSettingAttribute()]
        [DebuggerNonUserCodeAttribute()]
        [DefaultSettingValueAttribute(@"{
  Type: ""List<Models.AppSettings.RecentFileModel>"",
  Value: []
}")]
        public DrabeTia.Core.Models.AppSettings.JsonValue RecentProjects
        {
            get => (DrabeTia.Core.Models.AppSettings.JsonValue)this[nameof(RecentProjects)];
            set => this[nameof(RecentProjects)] = value;
        }

        [ApplicationScopedSettingAttribute()]
        [DebuggerNonUserCodeAttribute()]
        [DefaultSettingValueAttribute("10")]
        public int MaxNumRecentFiles => (int)this[nameof(MaxNumRecentFiles)];

        [ApplicationScopedSettingAttribute()]
        [DebuggerNonUserCodeAttribute()]
        [DefaultSettingValueAttribute(@"<?xml version=""1.0"" encoding=""utf-16""?>
<ArrayOfString xmlns:xsd=""http://www.w3.org/2001/XMLSchema"" xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"">
  <string>en</string>
  <string>sv-SE</string>
</ArrayOfString>")]
        public StringCollection AppLocales => (StringCollection)this[nameof(AppLocales)];

        [ApplicationScopedSettingAttribute()]
        [DebuggerNonUserCodeAttribute()]
        [DefaultSettingValueAttribute(@"{
  ""Type"": ""List<Models.AppSettings.KeywordsForDemandTypeSettingsModel>"",
  ""Value"" : [
    {
	  ""KeywordsStringKey"" : ""CoreInternal_ShallDemandKeywords"",
      ""DefaultDemandComplianceKey"" : ""DemandComplianceType_ShallDemand""
    },
    {
      ""KeywordsStringKey"" : ""CoreInternal_ShouldDemandKeywords"",
      ""DefaultDemandComplianceKey"" : ""DemandComplianceType_ShouldDemand_VeryImportant_4options""
    }
  ]
}
")]
        public DrabeTia.Core.Models.AppSettings.JsonValue DefaultKeywordsForDemandTypes => (DrabeTia.Core.Models.AppSettings.JsonValue)this[nameof(DefaultKeywordsForDemandTypes)];

        [ApplicationScopedSettingAttribute()]
        [DebuggerNonUserCodeAttribute()]
        [DefaultSettingValueAttribute("en")]
        public CultureInfo DefaultAppLocale => (CultureInfo)this[nameof(DefaultAppLocale)];

        [ApplicationScopedSettingAttribute()]
        [DebuggerNonUserCodeAttribute()]
        [DefaultSettingValueAttribute("0.3")]
        public double DefaultTotalWeightDemandDocuments => (double)this[nameof(DefaultTotalWeightDemandDocuments)];

        [ApplicationScopedSettingAttribute()]
        [DebuggerNonUserCodeAttribute()]
        [DefaultSettingValueAttribute("0.2")]
        public double DefaultTotalWeightFunctionalDemandDocuments => (double)this[nameof(DefaultTotalWeightFunctionalDemandDocuments)];

        [ApplicationScopedSettingAttribute()]
        [DebuggerNonUserCodeAttribute()]
        [DefaultSettingValueAttribute("0.5")]
        public double DefaultTotalWeightPriceLists => (double)this[nameof(DefaultTotalWeightPriceLists)];

        [ApplicationScopedSettingAttribute()]
        [DebuggerNonUserCodeAttribute()]
        [DefaultSettingValueAttribute("\"https://feedback.vendor.example/\"")]
        public string SendFeedbackUrl => (string)this[nameof(SendFeedbackUrl)];

        [ApplicationScopedSettingAttribute()]
        [DebuggerNonUserCodeAttribute()]
        [DefaultSettingValueAttribute("\"DrabeTia Backups\"")]
        public string BackupsFolderName => (string)this[nameof(BackupsFolderName)];

        [UserScopedSettingAttribute()]
        [DebuggerNonUserCodeAttribute()]
        [DefaultSettingValueAttribute("Incremental")]
        public DrabeTia.Core.Types.BackupPolicy BackupPolicy
        {
            get => (DrabeTia.Core.Types.BackupPolicy)this[nameof(BackupPolicy)];
            set => this[nameof(BackupPolicy)] = value;
        }

        [UserScopedSettingAttribute()]
        [DebuggerNonUserCodeAttribute()]
        [DefaultSettingValueAttribute(@"{
  ""$type"": ""DrabeTia.Core.Models.AppSettings.JsonValue, DrabeTia.Core"",
  ""Type"": ""PTPhraseGroupModel"",
  ""Value"": {
    ""$type"": ""DrabeTia.Core.Models.PTPhraseGroupModel, DrabeTia.Core"",
    ""ListData"": [],
    ""Id"": ""796b3e02-75db-49f8-a305-3dc27bff69f8"",
    ""Title"": ""SearchPhrases_Custom_Title"",
    ""IsReadonly"": true
  },
  ""IsVirtual"": false,
  ""ValueTypeString"": null,
  ""ValueJson"": null
}")]
        public DrabeTia.Core.Models.AppSettings.JsonValue CustomSearchPhrases
        {
            get => (DrabeTia.Core.Models.AppSettings.JsonValue)this[nameof(CustomSearchPhrases)];
            set => this[nameof(CustomSearchPhrases)] = value;
        }

        [ApplicationScopedSettingAttribute()]
        [DebuggerNonUserCodeAttribute()]
        [DefaultSettingValueAttribute(@"{
  ""$type"": ""DrabeTia.Core.Models.AppSettings.JsonValue, DrabeTia.Core"",
  ""Type"": ""PTPhraseGroupModel"",
  ""Value"": {
    ""$type"": ""DrabeTia.Core.Models.PTPhraseGroupModel, DrabeTia.Core"",
    ""Id"": ""55dbb237-0dbc-444c-bb25-50601588316f"",
    ""Title"": ""SearchPhrases_Standard_Title"",
    ""IsReadonly"": true,
    ""CreatedOn"": ""2022-12-01T00:00:00"",
    ""ModifiedOn"": ""2022-12-01T00:00:00"",
    ""IsDeleted"": false,
    ""ListData"": [
      {
        ""$type"": ""DrabeTia.Core.Models.PTShallPhraseGroupModel, DrabeTia.Core"",
        ""Id"": ""f846a832-3070-48fd-9932-014023ac7f0e"",
        ""Title"": ""en"",
        ""IsReadonly"": true,
        ""CreatedOn"": ""2022-12-01T00:00:00"",
        ""ModifiedOn"": ""2022-12-01T00:00:00"",
        ""IsDeleted"": false,
        ""ListData"": [
          {
            ""$type"": ""DrabeTia.Core.Models.PTShallPhraseModel, DrabeTia.Core"",
            ""Id"": ""195f1c9b-bd28-4e5f-984f-fd70290b2448"",
            ""Title"": ""shall"",
            ""IsReadonly"": true,
            ""CreatedOn"": ""2022-12-01T00:00:00"",
            ""ModifiedOn"": ""2022-12-01T00:00:00"",
            ""IsDeleted"": false
          },
          {
            ""$type"": ""DrabeTia.Core.Models.PTShallPhraseModel, DrabeTia.Core"",
            ""Id"": ""52d0025b-3154-4104-8232-fd4e0ed28934"",
            ""Title"": ""must"",
            ""IsReadonly"": true,
            ""CreatedOn"": ""2022-12-01T00:00:00"",
            ""ModifiedOn"": ""2022-12-01T00:00:00"",
            ""IsDeleted"": false
          },
          {
            ""$type"": ""DrabeTia.Core.Models.PTShallPhraseModel, DrabeTia.Core"",
            ""Id"": ""f7b9c7e7-2797-4305-8e8c-9ece36dd7f45"",
            ""Title"": ""forbidden"",
            ""IsReadonly"": true,
            ""CreatedOn"": ""2022-12-01T00:00:00"",
            ""ModifiedOn"": ""2022-12-01T00:00:00"",
            ""IsDeleted"": false
          },
          {
            ""$type"": ""DrabeTia.Core.Models.PTShallPhraseModel, DrabeTia.Core"",
            ""Id"": ""ca364a34-1780-452e-acf5-b3d2b41aa591"",
            ""Title"": ""prohibited"",
            ""IsReadonly"": true,
            ""CreatedOn"": ""2022-12-01T00:00:00"",
            ""ModifiedOn"": ""2022-12-01T00:00:00"",
            ""IsDeleted"": false
          },
          {
            ""$type"": ""DrabeTia.Core.Models.PTShallPhraseModel, DrabeTia.Core"",
            ""Id"": ""93c4ae37-081e-488c-91f5-94fb6d5c6d31"",
            ""Title"": ""mandatory"",
            ""IsReadonly"": true,
            ""CreatedOn"": ""2022-12-01T00:00:00"",
            ""ModifiedOn"": ""2022-12-01T00:00:00"",
            ""IsDeleted"": false
          },
          {
            ""$type"": ""DrabeTia.Core.Models.PTShallPhraseModel, DrabeTia.Core"",
            ""Id"": ""4cdbe506-1f9b-4319-ae72-077d56a5c829"",
            ""Title"": ""required"",
            ""IsReadonly"": true,
            ""CreatedOn"": ""2022-12-01T00:00:00"",
            ""ModifiedOn"": ""2022-12-01T00:00:00"",
            ""IsDeleted"": false
          }
        ]
      },
      {
        ""$type"": ""DrabeTia.Core.Models.PTShallPhraseGroupModel, DrabeTia.Core"",
        ""Id"": ""179185c3-e9b4-40eb-8b34-8cdeb7aa4fe1"",
        ""Title"": ""sv-SE"",
        ""IsReadonly"": true,
        ""CreatedOn"": ""2022-12-01T00:00:00"",
        ""ModifiedOn"": ""2022-12-01T00:00:00"",
        ""IsDeleted"": false,
        ""ListData"": [
          {
            ""$type"": ""DrabeTia.Core.Models.PTShallPhraseModel, DrabeTia.Core"",
            ""Id"": ""36c2f86f-e5fb-450d-bdc4-c9779fd855c7"",
            ""Title"": ""ska"",
            ""IsReadonly"": true,
            ""CreatedOn"": ""2022-12-01T00:00:00"",
            ""ModifiedOn"": ""2022-12-01T00:00:00"",
            ""IsDeleted"": false
          },
          {
            ""$type"": ""DrabeTia.Core.Models.PTShallPhraseModel, DrabeTia.Core"",
            ""Id"": ""24833ed6-a066-4a20-b0ef-e26b5a115cf2"",
            ""Title"": ""skall"",
            ""IsReadonly"": true,
            ""CreatedOn"": ""2022-12-01T00:00:00"",
            ""ModifiedOn"": ""2022-12-01T00:00:00"",
            ""IsDeleted"": false
          },
          {
            ""$type"": ""DrabeTia.Core.Models.PTShallPhraseModel, DrabeTia.Core"",
            ""Id"": ""5fa59718-427f-47a8-9904-204f15083fba"",
            ""Title"": ""måste"",
            ""IsReadonly"": true,
            ""CreatedOn"": ""2022-12-01T00:00:00"",
            ""ModifiedOn"": ""2022-12-01T00:00:00"",
            ""IsDeleted"": false
          },
          {
            ""$type"": ""DrabeTia.Core.Models.PTShallPhraseModel, DrabeTia.Core"",
            ""Id"": ""8f1acb85-22e1-4850-bb12-57a5004f818c"",
            ""Title"": ""behöver"",
            ""IsReadonly"": true,
            ""CreatedOn"": ""2022-12-01T00:00:00"",
            ""ModifiedOn"": ""2022-12-01T00:00:00"",
            ""IsDeleted"": false
          },
          {
            ""$type"": ""DrabeTia.Core.Models.PTShallPhraseModel, DrabeTia.Core"",
            ""Id"": ""e0eaa88b-40d6-47cf-ae44-de1ae18d45af"",
            ""Title"": ""krav"",
            ""IsReadonly"": true,
            ""CreatedOn"": ""2022-12-01T00:00:00"",
            ""ModifiedOn"": ""2022-12-01T00:00:00"",
            ""IsDeleted"": false
          },
          {
            ""$type"": ""DrabeTia.Core.Models.PTShallPhraseModel, DrabeTia.Core"",
            ""Id"": ""ef713271-9a50-4fd1-ac10-a1a53fb09ce7"",
            ""Title"": ""krävs"",
            ""IsReadonly"": true,
            ""CreatedOn"": ""2022-12-01T00:00:00"",
            ""ModifiedOn"": ""2022-12-01T00:00:00"",
            ""IsDeleted"": false
          },
          {
            ""$type"": ""DrabeTia.Core.Models.PTShallPhraseModel, DrabeTia.Core"",
            ""Id"": ""4cdc07d7-8dba-4c27-b2f0-90d39ec6f08e"",
            ""Title"": ""krävas"",
            ""IsReadonly"": true,
            ""CreatedOn"": ""2022-12-01T00:00:00"",
            ""ModifiedOn"": ""2022-12-01T00:00:00"",
            ""IsDeleted"": false
          },
          {
            ""$type"": ""DrabeTia.Core.Models.PTShallPhraseModel, DrabeTia.Core"",
            ""Id"": ""538af132-e3ca-4e58-9d96-e3c1616b1c20"",
            ""Title"": ""krävts"",
            ""IsReadonly"": true,
            ""CreatedOn"": ""2022-12-01T00:00:00"",
            ""ModifiedOn"": ""2022-12-01T00:00:00"",
            ""IsDeleted"": false
          },
          {
            ""$type"": ""DrabeTia.Core.Models.PTShallPhraseModel, DrabeTia.Core"",
            ""Id"": ""167b68a2-4dbd-4e70-9bf6-8e6b25ce4620"",
            ""Title"": ""får ej"",
            ""IsReadonly"": true,
            ""CreatedOn"": ""2022-12-01T00:00:00"",
            ""ModifiedOn"": ""2022-12-01T00:00:00"",
            ""IsDeleted"": false
          },
          {
            ""$type"": ""DrabeTia.Core.Models.PTShallPhraseModel, DrabeTia.Core"",
            ""Id"": ""de075c06-4706-4c79-b4e3-427e4ad3246c"",
            ""Title"": ""får inte"",
            ""IsReadonly"": true,
            ""CreatedOn"": ""2022-12-01T00:00:00"",
            ""ModifiedOn"": ""2022-12-01T00:00:00"",
            ""IsDeleted"": false
          },
          {
            ""$type"": ""DrabeTia.Core.Models.PTShallPhraseModel, DrabeTia.Core"",
            ""Id"": ""1f8448e7-83b1-433a-8ff3-66cdfebcff39"",
            ""Title"": ""förbjuden"",
            ""IsReadonly"": true,
            ""CreatedOn"": ""2022-12-01T00:00:00"",
            ""ModifiedOn"": ""2022-12-01T00:00:00"",
            ""IsDeleted"": false
          },
          {
            ""$type"": ""DrabeTia.Core.Models.PTShallPhraseModel, DrabeTia.Core"",
            ""Id"": ""34f49151-b352-49d0-b878-cef15a4fc226"",
            ""Title"": ""förbjudna"",
            ""IsReadonly"": true,
            ""CreatedOn"": ""2022-12-01T00:00:00"",
            ""ModifiedOn"": ""2022-12-01T00:00:00"",
            ""IsDeleted"": false
          },
          {
            ""$type"": ""DrabeTia.Core.Models.PTShallPhraseModel, DrabeTia.Core"",
            ""Id"": ""fd90d4b2-2000-4abc-b731-5c51c576db32"",
            ""Title"": ""förbjudet"",
            ""IsReadonly"": true,
            ""CreatedOn"": ""2022-12-01T00:00:00"",
            ""ModifiedOn"": ""2022-12-01T00:00:00"",
            ""IsDeleted"": false
          },
          {
            ""$type"": ""DrabeTia.Core.Models.PTShallPhraseModel, DrabeTia.Core"",
            ""Id"": ""3cc16b16-4110-4b79-a28e-1c4861b7ecc7"",
            ""Title"": ""obligatorisk"",
            ""IsReadonly"": true,
            ""CreatedOn"": ""2022-12-01T00:00:00"",
            ""ModifiedOn"": ""2022-12-01T00:00:00"",
            ""IsDeleted"": false
          },
          {
            ""$type"": ""DrabeTia.Core.Models.PTShallPhraseModel, DrabeTia.Core"",
            ""Id"": ""56b53f60-4b0c-4eae-a1f8-bcc8545185a7"",
            ""Title"": ""obligatoriska"",
            ""IsReadonly"": true,
            ""CreatedOn"": ""2022-12-01T00:00:00"",
            ""ModifiedOn"": ""2022-12-01T00:00:00"",
            ""IsDeleted"": false
          },
          {
            ""$type"": ""DrabeTia.Core.Models.PTShallPhraseModel, DrabeTia.Core"",
            ""Id"": ""1a580c07-7ddd-40d9-bc9e-09369a24958f"",
            ""Title"": ""obligatoriskt"",
            ""IsReadonly"": true,
            ""CreatedOn"": ""2022-12-01T00:00:00"",
            ""ModifiedOn"": ""2022-12-01T00:00:00"",
            ""IsDeleted"": false
          },
          {
            ""$type"": ""DrabeTia.Core.Models.PTShallPhraseModel, DrabeTia.Core"",
            ""Id"": ""5747f692-d750-475c-abd2-6ce8d8906efb"",
            ""Title"": ""nödvändig"",
            ""IsReadonly"": true,
            ""CreatedOn"": ""2022-12-01T00:00:00"",
            ""ModifiedOn"": ""2022-12-01T00:00:00"",
            ""IsDeleted"": false
          },
          {
            ""$type"": ""DrabeTia.Core.Models.PTShallPhraseModel, DrabeTia.Core"",
            ""Id"": ""4de9b7c5-940d-4f66-9b21-011715e35a1a"",
            ""Title"": ""nödvändiga"",
            ""IsReadonly"": true,
            ""CreatedOn"": ""2022-12-01T00:00:00"",
            ""ModifiedOn"": ""2022-12-01T00:00:00"",
            ""IsDeleted"": false
          },
          {
            ""$type"": ""DrabeTia.Core.Models.PTShallPhraseModel, DrabeTia.Core"",
            ""Id"": ""9d9d7571-cacc-4e36-ad9e-a4644ca9a781"",
            ""Title"": ""nödvändigt"",
            ""IsReadonly"": true,
            ""CreatedOn"": ""2022-12-01T00:00:00"",
            ""ModifiedOn"": ""2022-12-01T00:00:00"",
            ""IsDeleted"": false
          }
        ]
      },
      {
        ""$type"": ""DrabeTia.Core.Models.PTShouldPhraseGroupModel, DrabeTia.Core"",
        ""Id"": ""4c91a609-759d-447e-91c5-659c9cf8676c"",
        ""Title"": ""en"",
        ""IsReadonly"": true,
        ""CreatedOn"": ""2022-12-01T00:00:00"",
        ""ModifiedOn"": ""2022-12-01T00:00:00"",
        ""IsDeleted"": false,
        ""ListData"": [
          {
            ""$type"": ""DrabeTia.Core.Models.PTShouldPhraseModel, DrabeTia.Core"",
            ""Id"": ""cb9a938b-a0e1-43f2-8add-dcf07ebb7ff8"",
            ""Title"": ""should"",
            ""IsReadonly"": true,
            ""CreatedOn"": ""2022-12-01T00:00:00"",
            ""ModifiedOn"": ""2022-12-01T00:00:00"",
            ""IsDeleted"": false
          },
          {
            ""$type"": ""DrabeTia.Core.Models.PTShouldPhraseModel, DrabeTia.Core"",
            ""Id"": ""0c3ff42d-d95b-4b4e-8fb1-dda8da20efe3"",
            ""Title"": ""shouldn´t"",
            ""IsReadonly"": true,
            ""CreatedOn"": ""2022-12-01T00:00:00"",
            ""ModifiedOn"": ""2022-12-01T00:00:00"",
            ""IsDeleted"": false
          },
          {
            ""$type"": ""DrabeTia.Core.Models.PTShouldPhraseModel, DrabeTia.Core"",
            ""Id"": ""911b0792-1d04-46d5-8126-a287a5318054"",
            ""Title"": ""ought"",
            ""IsReadonly"": true,
            ""CreatedOn"": ""2022-12-01T00:00:00"",
            ""ModifiedOn"": ""2022-12-01T00:00:00"",
            ""IsDeleted"": false
          },
          {
            ""$type"": ""DrabeTia.Core.Models.PTShouldPhraseModel, DrabeTia.Core"",
            ""Id"": ""933ad076-fe30-44ac-8200-0df55ee59771"",
            ""Title"": ""preferred"",
            ""IsReadonly"": true,
            ""CreatedOn"": ""2022-12-01T00:00:00"",
            ""ModifiedOn"": ""2022-12-01T00:00:00"",
            ""IsDeleted"": false
          }
        ]
      },
      {
        ""$type"": ""DrabeTia.Core.Models.PTShouldPhraseGroupModel, DrabeTia.Core"",
        ""Id"": ""0a175bdc-5a8d-4cb8-a234-a2217b52618a"",
        ""Title"": ""sv-SE"",
        ""IsReadonly"": true,
        ""CreatedOn"": ""2022-12-01T00:00:00"",
        ""ModifiedOn"": ""2022-12-01T00:00:00"",
        ""IsDeleted"": false,
        ""ListData"": [
          {
            ""$type"": ""DrabeTia.Core.Models.PTShouldPhraseModel, DrabeTia.Core"",
            ""Id"": ""f4fc8c5d-d21a-472a-b4ea-207148d3eb07"",
            ""Title"": ""bör"",
            ""IsReadonly"": true,
            ""CreatedOn"": ""2022-12-01T00:00:00"",
            ""ModifiedOn"": ""2022-12-01T00:00:00"",
            ""IsDeleted"": false
          },
          {
            ""$type"": ""DrabeTia.Core.Models.PTShouldPhraseModel, DrabeTia.Core"",
            ""Id"": ""5e6d967d-ee8d-43c3-8afe-c0196b240fab"",
            ""Title"": ""borde"",
            ""IsReadonly"": true,
            ""CreatedOn"": ""2022-12-01T00:00:00"",
            ""ModifiedOn"": ""2022-12-01T00:00:00"",
            ""IsDeleted"": false
          },
          {
            ""$type"": ""DrabeTia.Core.Models.PTShouldPhraseModel, DrabeTia.Core"",
            ""Id"": ""251c475b-b3a4-4498-a50a-5e08ab76f71f"",
            ""Title"": ""vore bra"",
            ""IsReadonly"": true,
            ""CreatedOn"": ""2022-12-01T00:00:00"",
            ""ModifiedOn"": ""2022-12-01T00:00:00"",
            ""IsDeleted"": false
          },
          {
            ""$type"": ""DrabeTia.Core.Models.PTShouldPhraseModel, DrabeTia.Core"",
            ""Id"": ""31a086ae-fc63-4689-8d05-b91e2eb7e342"",
            ""Title"": ""vore bättre"",
            ""IsReadonly"": true,
            ""CreatedOn"": ""2022-12-01T00:00:00"",
            ""ModifiedOn"": ""2022-12-01T00:00:00"",
            ""IsDeleted"": false
          },
          {
            ""$type"": ""DrabeTia.Core.Models.PTShouldPhraseModel, DrabeTia.Core"",
            ""Id"": ""6262c9cb-9d67-45bd-8c49-13081601b9e3"",
            ""Title"": ""önskar"",
            ""IsReadonly"": true,
            ""CreatedOn"": ""2024-03-01T00:00:00"",
            ""ModifiedOn"": ""2024-03-01T00:00:00"",
            ""IsDeleted"": false
          },
          {
            ""$type"": ""DrabeTia.Core.Models.PTShouldPhraseModel, DrabeTia.Core"",
            ""Id"": ""e093809d-a0f6-4b44-af00-d054f617622a"",
            ""Title"": ""önskvärt"",
            ""IsReadonly"": true,
            ""CreatedOn"": ""2022-12-01T00:00:00"",
            ""ModifiedOn"": ""2022-12-01T00:00:00"",
            ""IsDeleted"": false
          },
          {
            ""$type"": ""DrabeTia.Core.Models.PTShouldPhraseModel, DrabeTia.Core"",
            ""Id"": ""46469549-6e6b-4307-ae4d-a3b98e47b8ab"",
            ""Title"": ""önskvärda"",
            ""IsReadonly"": true,
            ""CreatedOn"": ""2022-12-01T00:00:00"",
            ""ModifiedOn"": ""2022-12-01T00:00:00"",
            ""IsDeleted"": false
          },
          {
            ""$type"": ""DrabeTia.Core.Models.PTShouldPhraseModel, DrabeTia.Core"",
            ""Id"": ""945da770-1b47-43f5-af9d-78bec20bc8e8"",
            ""Title"": ""helst"",
            ""IsReadonly"": true,
            ""CreatedOn"": ""2022-12-01T00:00:00"",
            ""ModifiedOn"": ""2022-12-01T00:00:00"",
            ""IsDeleted"": false
          },
          {
            ""$type"": ""DrabeTia.Core.Models.PTShouldPhraseModel, DrabeTia.Core"",
            ""Id"": ""09b37dcd-8c71-4ede-bc4b-5a4f3c3601c0"",
            ""Title"": ""hellre"",
            ""IsReadonly"": true,
            ""CreatedOn"": ""2022-12-01T00:00:00"",
            ""ModifiedOn"": ""2022-12-01T00:00:00"",
            ""IsDeleted"": false
          },
          {
            ""$type"": ""DrabeTia.Core.Models.PTShouldPhraseModel, DrabeTia.Core"",
            ""Id"": ""3b9c8442-8568-4454-87ed-0367e7684595"",
            ""Title"": ""torde"",
            ""IsReadonly"": true,
            ""CreatedOn"": ""2022-12-01T00:00:00"",
            ""ModifiedOn"": ""2022-12-01T00:00:00"",
            ""IsDeleted"": false
          },
          {
            ""$type"": ""DrabeTia.Core.Models.PTShouldPhraseModel, DrabeTia.Core"",
            ""Id"": ""c9ca6725-1904-4dd3-8a2b-86ef716b1e8e"",
            ""Title"": ""föredragen"",
            ""IsReadonly"": true,
            ""CreatedOn"": ""2022-12-01T00:00:00"",
            ""ModifiedOn"": ""2022-12-01T00:00:00"",
            ""IsDeleted"": false
          },
          {
            ""$type"": ""DrabeTia.Core.Models.PTShouldPhraseModel, DrabeTia.Core"",
            ""Id"": ""80b0abd7-f35d-4a2d-9f4f-2d6e061a93e2"",
            ""Title"": ""föredraget"",
            ""IsReadonly"": true,
            ""CreatedOn"": ""2022-12-01T00:00:00"",
            ""ModifiedOn"": ""2022-12-01T00:00:00"",
            ""IsDeleted"": false
          },
          {
            ""$type"": ""DrabeTia.Core.Models.PTShouldPhraseModel, DrabeTia.Core"",
            ""Id"": ""546208a6-5876-442f-aae5-96b6453bf455"",
            ""Title"": ""föredragna"",
            ""IsReadonly"": true,
            ""CreatedOn"": ""2022-12-01T00:00:00"",
            ""ModifiedOn"": ""2022-12-01T00:00:00"",
            ""IsDeleted"": false
          },
          {
            ""$type"": ""DrabeTia.Core.Models.PTShouldPhraseModel, DrabeTia.Core"",
            ""Id"": ""dd89abbb-5a9a-426c-b2f9-967fda1b79a6"",
            ""Title"": ""är bra"",
            ""IsReadonly"": true,
            ""CreatedOn"": ""2022-12-01T00:00:00"",
            ""ModifiedOn"": ""2022-12-01T00:00:00"",
            ""IsDeleted"": false
          },
          {
            ""$type"": ""DrabeTia.Core.Models.PTShouldPhraseModel, DrabeTia.Core"",
            ""Id"": ""85f92b2f-5dfc-4de1-9bdc-152c31866355"",
            ""Title"": ""är bättre"",
            ""IsReadonly"": true,
            ""CreatedOn"": ""2022-12-01T00:00:00"",
            ""ModifiedOn"": ""2022-12-01T00:00:00"",
            ""IsDeleted"": false
          }
        ]
      }
    ]
  },
  ""IsVirtual"": false,
  ""ValueTypeString"": null,
  ""ValueJson"": null
}")]
        public DrabeTia.Core.Models.AppSettings.JsonValue StandardSearchPhrases => (DrabeTia.Core.Models.AppSettings.JsonValue)this[nameof(StandardSearchPhrases)];

        [ApplicationScopedSettingAttribute()]
        [DebuggerNonUserCodeAttribute()]
        [DefaultSettingValueAttribute("\"DrabeTia\"")]
        public string AppName => (string)this[nameof(AppName)];

        [ApplicationScopedSettingAttribute()]
        [DebuggerNonUserCodeAttribute()]
        [DefaultSettingValueAttribute("\"https://www.vendor.example/\"")]
        public string AppWebsiteUrl => (string)this[nameof(AppWebsiteUrl)];

        [ApplicationScopedSettingAttribute()]
        [DebuggerNonUserCodeAttribute()]
        [DefaultSettingValueAttribute(@"<?xml version=""1.0"" encoding=""utf-16""?>
<ArrayOfString xmlns:xsd=""http://www.w3.org/2001/XMLSchema"" xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"">
  <string>195f1c9b-bd28-4e5f-984f-fd70290b2448</string>
  <string>52d0025b-3154-4104-8232-fd4e0ed28934</string>
  <string>f7b9c7e7-2797-4305-8e8c-9ece36dd7f45</string>
  <string>ca364a34-1780-452e-acf5-b3d2b41aa591</string>
  <string>93c4ae37-081e-488c-91f5-94fb6d5c6d31</string>
  <string>4cdbe506-1f9b-4319-ae72-077d56a5c829</string>
  <string>cb9a938b-a0e1-43f2-8add-dcf07ebb7ff8</string>
  <string>0c3ff42d-d95b-4b4e-8fb1-dda8da20efe3</string>
  <string>933ad076-fe30-44ac-8200-0df55ee59771</string>
  <string>36c2f86f-e5fb-450d-bdc4-c9779fd855c7</string>
  <string>24833ed6-a066-4a20-b0ef-e26b5a115cf2</string>
  <string>5fa59718-427f-47a8-9904-204f15083fba</string>
  <string>8f1acb85-22e1-4850-bb12-57a5004f818c</string>
  <string>ef713271-9a50-4fd1-ac10-a1a53fb09ce7</string>
  <string>4cdc07d7-8dba-4c27-b2f0-90d39ec6f08e</string>
  <string>538af132-e3ca-4e58-9d96-e3c1616b1c20</string>
  <string>167b68a2-4dbd-4e70-9bf6-8e6b25ce4620</string>
  <string>de075c06-4706-4c79-b4e3-427e4ad3246c</string>
  <string>1f8448e7-83b1-433a-8ff3-66cdfebcff39</string>
  <string>34f49151-b352-49d0-b878-cef15a4fc226</string>
  <string>fd90d4b2-2000-4abc-b731-5c51c576db32</string>
  <string>3cc16b16-4110-4b79-a28e-1c4861b7ecc7</string>
  <string>56b53f60-4b0c-4eae-a1f8-bcc8545185a7</string>
  <string>1a580c07-7ddd-40d9-bc9e-09369a24958f</string>
  <string>5747f692-d750-475c-abd2-6ce8d8906efb</string>
  <string>4de9b7c5-940d-4f66-9b21-011715e35a1a</string>
  <string>9d9d7571-cacc-4e36-ad9e-a4644ca9a781</string>
  <string>f4fc8c5d-d21a-472a-b4ea-207148d3eb07</string>
  <string>5e6d967d-ee8d-43c3-8afe-c0196b240fab</string>
  <string>251c475b-b3a4-4498-a50a-5e08ab76f71f</string>
  <string>31a086ae-fc63-4689-8d05-b91e2eb7e342</string>
  <string>e093809d-a0f6-4b44-af00-d054f617622a</string>
  <string>46469549-6e6b-4307-ae4d-a3b98e47b8ab</string>
  <string>945da770-1b47-43f5-af9d-78bec20bc8e8</string>
  <string>09b37dcd-8c71-4ede-bc4b-5a4f3c3601c0</string>
  <string>c9ca6725-1904-4dd3-8a2b-86ef716b1e8e</string>
  <string>80b0abd7-f35d-4a2d-9f4f-2d6e061a93e2</string>
  <string>546208a6-5876-442f-aae5-96b6453bf455</string>
</ArrayOfString>")]
        public StringCollection SelectedSearchPhrasesDefaultValue => (StringCollection)this[nameof(SelectedSearchPhrasesDefaultValue)];

        [UserScopedSettingAttribute()]
        [DebuggerNonUserCodeAttribute()]
        [DefaultSettingValueAttribute(@"<?xml version=""1.0"" encoding=""utf-16""?>
<ArrayOfString xmlns:xsd=""http://www.w3.org/2001/XMLSchema"" xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"" />")]
        public StringCollection SelectedSearchPhrases
        {
            get => (StringCollection)this[nameof(SelectedSearchPhrases)];
            set => this[nameof(SelectedSearchPhrases)] = value;
        }

        [ApplicationScopedSettingAttribute()]
        [DebuggerNonUserCodeAttribute()]
        [DefaultSettingValueAttribute("\"https://activate.vendor.example/\"")]
        public string LicenseActivationUrl => (string)this[nameof(LicenseActivationUrl)];

        [ApplicationScopedSettingAttribute()]
        [DebuggerNonUserCodeAttribute()]
        [DefaultSettingValueAttribute("\"https://shop.vendor.example/\"")]
        public string AppShopUrl => (string)this[nameof(AppShopUrl)];

        [ApplicationScopedSettingAttribute()]
        [DebuggerNonUserCodeAttribute()]
        [DefaultSettingValueAttribute(@"<?xml version=""1.0"" encoding=""utf-16""?>
<ArrayOfString xmlns:xsd=""http://www.w3.org/2001/XMLSchema"" xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"">
  <string>USD</string>
  <string>EUR</string>
  <string>JPY</string>
  <string>GBP</string>
  <string>AUD</string>
  <string>CAD</string>
  <string>CHF</string>
  <string>NZD</string>
  <string>CNY</string>
  <string>SEK</string>
  <string>NOK</string>
</ArrayOfString>")]
        public StringCollection TopCurrencies => (StringCollection)this[nameof(TopCurrencies)];
    }
}
