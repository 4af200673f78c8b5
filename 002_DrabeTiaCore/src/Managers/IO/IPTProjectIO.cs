/*
 * Project-level IO built on IPTIO. It checks a JObject's application version and need for
 * migration before reading a project from it or from storage. It writes projects, runs the create
 * and open flows through a command or callback, and loads and saves app settings.
 */
using System.Windows.Input;
using DrabeTia.Core.Data;
using DrabeTia.Core.Interfaces;
using DrabeTia.Core.Models;
using DrabeTia.Core.Properties;
using Newtonsoft.Json.Linq;

namespace DrabeTia.Core.Managers.IO;

public interface IPTProjectIO : IPTIO, ISetRoot
{
    uint LatestProjectVersion { get; }

    string GetApplicationVersion_PTProcurementProject(JObject someJsonData);
    bool IsNewerApplicationVersionRequired_PTProcurementProject(JObject someJsonData);
    bool IsMigrationRequired_PTProcurementProject(JObject someJsonData);
    Task<PTProcurementProject?> ReadFromJObject_PTProcurementProject(JObject someJsonData);
    Task<PTProcurementProject?> ReadFromStorage_PTProcurementProject();

    /// <summary>
    /// Use this method in order to save projects
    /// </summary>
    /// <param name="anObject"></param>
    /// <returns></returns>
    Task WriteToStorage(PTProcurementProject anObject);

    Task CreateNewProjectFileAction(ICommand anOnCreateCommand);
    Task OpenProjectFileAction(Action<string> anOnOpenAction);


    IAppSettings LoadAppSettings();
    Task SaveAppSettingsAsync(IAppSettings someSettings);
    /// <summary>
    /// Unlike SaveAppSettingsAsync, this returns a SaveResult to the caller.
    /// </summary>
    Task<SaveResult> TrySaveAppSettingsAsync(IAppSettings someSettings);
    /// <summary>
    /// The flag chooses whether backup logic runs.
    /// </summary>
    Task SaveProjectAsync(PTProcurementProject aProject, bool shouldCallBackupLogic);
}
