/*
 * Extends the core application settings with window placement, a save folder and data-protection
 * locations.
 */
using Newtonsoft.Json;

namespace DrabeTia.Wpf.Properties
{
    public interface IAppSettings : Core.Properties.IAppSettings
    {
        /// <summary>
        /// JsonIgnore keeps the three read-only data-protection paths out of Newtonsoft JSON, so
        /// only the settable window and folder values are serialized.
        /// </summary>
        [JsonIgnore]
        string DataProtectorEntropyRegistryPath { get; }

        [JsonIgnore]
        string DataProtectorEntropyRegistryKeyName { get; }

        [JsonIgnore]
        string ProtectedDataFilePath { get; }

        double WindowWidth   { get; set; }
        double WindowHeight  { get; set; }
        double WindowLeft    { get; set; }
        double WindowTop     { get; set; }

        string UserSaveDir     { get; set; }
        string WindowState     { get; set; }
        string CurrentMonitor  { get; set; }
    }
}
