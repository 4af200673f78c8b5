/*
 * WPF settings that extend the core settings with window placement and a user save folder. Fixed
 * registry and file locations for protected data are marked JsonIgnore so they stay out of the
 * serialized JSON.
 */
using Newtonsoft.Json;
using DrabeTia.Core.Properties;
using System;
using System.IO;

namespace DrabeTia.Wpf.Properties;

public class AppSettings : Core.Properties.AppSettings, IAppSettings
{
    [JsonIgnore]
    public string DataProtectorEntropyRegistryPath => @"SOFTWARE\DrabeTia";

    [JsonIgnore]
    public string DataProtectorEntropyRegistryKeyName => @"FEA540F8-7207-4AF1-B5A9-58B29B16F98F";

    [JsonIgnore]
    public string ProtectedDataFilePath => @"ProtectedData.dat";

    /// <summary>
    /// Default is Documents\DrabeTia for the current user.
    /// </summary>
    public override string UserSaveDir { get; set; } = 
        Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), 
            "DrabeTia");

    /// <summary>
    /// Left and top default to 0, while width and height start at 800 by 400 until saved values
    /// replace them.
    /// </summary>
    public double WindowLeft { get; set; }
    public double WindowTop { get; set; }
    public double WindowWidth { get; set; } = 800;
    public double WindowHeight { get; set; } = 400;

    public string WindowState { get; set; } = "Normal";
    public string CurrentMonitor { get; set; } = "";
}
