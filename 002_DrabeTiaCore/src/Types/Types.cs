/*
 * Shared enums for backups, charts, window closing, features, phrases and result export;
 * BackupPolicy is written to JSON by name and converts through EnumConverter.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.ComponentModel;

namespace DrabeTia.Core.Types
{
    [JsonConverter(typeof(StringEnumConverter))]
    [TypeConverter(typeof(EnumConverter))]
    public enum BackupPolicy
    {
        /// <summary>
        /// Numbering starts at 1, so default(BackupPolicy), which is 0, matches no named member.
        /// </summary>
        NoBackups = 1,
        Incremental = 2,
    }

    public enum BoolToStringConverterTypes
    {
        TrueFalseToYesNo = 0,
    }

    public enum ChartSeriesType
    {
        Column = 0, GroupedColumn = 1, StackedColumn = 2, SingleColumn = 3
    }

    public enum EWindowClosingIntent
    {
        ExitApplication,
        CloseWindow,
        CloseProject
    }

    [Flags]
    public enum FeatureType
    {
        None = 0,
        Basic = 1,
        DistributedEvaluation = 2,

        /// <summary>
        /// Equals Basic | DistributedEvaluation (1 | 2 = 3), so it must grow if a flag is added.
        /// </summary>
        All = 3
    }

    public enum PhraseItemType
    {
        Shall,
        Should,
    }

    public enum ResultExportTypes
    {
        All, Summary, Demands, FunctionalDemands, PriceLists, RawDataPriceLists
    }
    
}
