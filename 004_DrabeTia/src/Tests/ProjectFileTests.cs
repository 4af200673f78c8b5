/*
 * Runs the project file round trip through the root's IOManager. A helper opens storage, builds a
 * project with one demand document and one shall demand, writes it, and leaves the storage open
 * for the caller to read or close. The tests then reopen the file and load it, change ModelVersion
 * in the loaded JSON to drive the newer-version and migration checks, and save with and without a
 * backup. Storage is closed and reopened between steps because the write, read and save calls take
 * no path and work on whichever file is open.
 */
using System.Globalization;
using DrabeTia.Core;
using DrabeTia.Core.Localization;
using DrabeTia.Core.Models;
using Newtonsoft.Json.Linq;
using Xunit;

namespace DrabeTia.Tests;

/// <summary>
/// Create, save, save as and open a project file. The start and main window view
/// models that run these jobs need WPF, so the tests call what they call: PTBuilder and the
/// program's project file manager.
/// </summary>
public class ProjectFileTests
{
    /// <summary>
    /// Each access goes through TestRoot, which makes the root once, so every test shares one
    /// IOManager and its open storage.
    /// </summary>
    private static IRoot Root => TestRoot.Instance;

    /// <summary>
    /// As PtStartWindowViewModel.CreateProjectAsync: open the file, build the project, write it.
    /// </summary>
    private static async Task<PTProcurementProject> CreateProjectFileAsync(string aPath)
    {
        Root.IOManager.OpenStorage(aPath);
        // The project name is the file name without its extension: "Tender.pt" gives "Tender",
        // which the first test checks after reopening.
        var project = Root.PTBuilder.CreateProject(Path.GetFileNameWithoutExtension(aPath), aPath, "", "SEK", false, null, null);
        var document = Root.PTBuilder.CreateInProject_DemandDocument(ref project);
        // The key is resolved in the project's first language; the loaded demand's IsMandatory
        // shows that the shall type came back.
        var shallDemandKey = Root.LanguageManager.Resolve(project.ProjectLanguages[0], LocStrings.DemandComplianceType_ShallDemand);
        document.ListData.Add(Root.PTBuilder.CreateDemand(ref project, "The supplier shall deliver within 30 days.", shallDemandKey));
        // The storage is still open on return, so callers read from it or close it before opening
        // another file.
        await Root.IOManager.WriteToStorage(project);
        return project;
    }

    [Fact]
    public async Task CreatedProject_OpensFromItsFileAsItWasSaved()
    {
        var path = Path.Combine(Directory.CreateTempSubdirectory().FullName, "Tender.pt");
        var created = await CreateProjectFileAsync(path);
        // Closing first lets the next OpenStorage start a fresh read, as the program's open
        // command does.
        Root.IOManager.CloseStorage();

        // As PtStartWindowViewModel.OpenProject.
        Root.IOManager.OpenStorage(path);
        var json = await Root.IOManager.ReadFromStorage_JObject();
        // A file just written carries the latest model version, so neither check should fire.
        Assert.False(Root.IOManager.IsNewerApplicationVersionRequired_PTProcurementProject(json));
        Assert.False(Root.IOManager.IsMigrationRequired_PTProcurementProject(json));
        var opened = await Root.IOManager.ReadFromJObject_PTProcurementProject(json);
        Root.IOManager.CloseStorage();

        Assert.Equal("Tender", opened.ProjectName);
        Assert.Equal(path, opened.FilePath);
        Assert.Equal(created.LastPTUniqueID, opened.LastPTUniqueID);
        Assert.Equal(created.DemandAndComplianceTypes.Keys, opened.DemandAndComplianceTypes.Keys);
        var demand = Assert.IsType<PTDemandModel>(Assert.Single(opened.DocumentsAndPriceLists.ListData.Single().ListData));
        Assert.Equal("The supplier shall deliver within 30 days.", demand.Title);
        Assert.True(demand.DemandAndComplianceType.IsMandatory);
    }

    [Fact]
    public async Task OpenProjectFile_OlderVersionIsMigratedAndNewerVersionIsRefused()
    {
        var path = Path.Combine(Directory.CreateTempSubdirectory().FullName, "Old tender.pt");
        await CreateProjectFileAsync(path);
        // This reads the file that CreateProjectFileAsync left open.
        var json = await Root.IOManager.ReadFromStorage_JObject();
        Root.IOManager.CloseStorage();
        var latestVersion = Root.IOManager.LatestProjectVersion;

        // If the latest version is 3, the file claims 4, which this program cannot read.
        json["ModelVersion"] = latestVersion + 1;
        Assert.True(Root.IOManager.IsNewerApplicationVersionRequired_PTProcurementProject(json));

        // Only the JObject in memory is changed; the file on disk keeps the latest version.
        json["ModelVersion"] = 0;
        Assert.True(Root.IOManager.IsMigrationRequired_PTProcurementProject(json));
        var migrated = await Root.IOManager.ReadFromJObject_PTProcurementProject(json);
        Assert.Equal(latestVersion, migrated.ModelVersion);
    }

    [Fact]
    public async Task Save_BacksUpThePreviousFile_SaveAsDoesNot()
    {
        var folder = Directory.CreateTempSubdirectory().FullName;
        var path = Path.Combine(folder, "Tender.pt");
        var project = await CreateProjectFileAsync(path);

        // As PTMainWindowViewModel's save: the file on disk is backed up, then overwritten.
        project.ProjectName = "Renamed tender";
        // Passing true makes a backup of the file as it is on disk, which still holds the name
        // "Tender", before it is overwritten.
        await Root.IOManager.SaveProjectAsync(project, true);

        var backup = new FileInfo(Assert.Single(Directory.GetFiles(Path.Combine(folder, Root.ApplicationViewModel.AppSettings.BackupsFolderName))));
        // The backup is checked as read-only, and Assert.Single requires exactly one file in the
        // backups folder.
        Assert.True(backup.IsReadOnly);
        Assert.Equal("Tender", JObject.Parse(File.ReadAllText(backup.FullName)).Value<string>("ProjectName"));

        // Save as: the project is written to the new file only, with no backup of its own.
        var newPath = Path.Combine(folder, "Copy.pt");
        Root.IOManager.CloseStorage();
        // The save below writes to the storage that is open, so opening the new path is what makes
        // this a save as.
        Root.IOManager.OpenStorage(newPath);
        await Root.IOManager.SaveProjectAsync(project, false);
        Root.IOManager.CloseStorage();

        // The original file still holds the renamed project from the first save.
        Assert.Equal("Renamed tender", JObject.Parse(File.ReadAllText(path)).Value<string>("ProjectName"));
        Assert.Equal("Renamed tender", JObject.Parse(File.ReadAllText(newPath)).Value<string>("ProjectName"));
        // Still one backup, so passing false made none.
        Assert.Single(Directory.GetFiles(Path.Combine(folder, Root.ApplicationViewModel.AppSettings.BackupsFolderName)));
    }
}
