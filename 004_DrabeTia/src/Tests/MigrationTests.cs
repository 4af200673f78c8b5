using DrabeTia.Migration.PTProcurementProjectData;
using Newtonsoft.Json.Linq;
using Xunit;

namespace DrabeTia.Tests;

/// <summary>
/// Migration of saved project JSON by PTProcurementProjectMigrationManager.
/// </summary>
public class MigrationTests
{
    /// <summary>
    /// A saved project with one of each thing the migration tasks look for: a Chinese demand
    /// document with an empty MetaInfo, a demand and a functional demand without snapshots, a
    /// negative target quantity and a supplier contact saved twice with the same PTUniqueID.
    /// </summary>
    private static JObject CreateProjectJson(uint aModelVersion) => JObject.Parse($$"""
        {
          "ModelVersion": {{aModelVersion}},
          "LastPTUniqueID": 10,
          "DocumentsAndPriceLists": { "ListData": [
            { "Type": "DemandDocument", "DocumentCulture": "zh-Hans", "MetaInfo": [],
              "ListData": [ { "Type": "Demand", "PTUniqueID": 3, "Snapshots": null } ] },
            { "Type": "FunctionalDemandDocument",
              "ListData": [ { "Type": "FunctionalDemand", "PTUniqueID": 5, "Snapshots": null } ] },
            { "Type": "PriceList",
              "ListData": [ { "Type": "PriceArticleInfo", "PTUniqueID": 7, "TargetQuantity": -3 } ] }
          ] },
          "RespondingCompanies": [ { "Type": "CompanyInfo", "SupplierContact": [
            { "Type": "SupplierContact", "PTUniqueID": 9 },
            { "Type": "SupplierContact", "PTUniqueID": 9 }
          ] } ]
        }
        """);

    [Fact]
    public async Task Start_ProjectAtVersionZero_RunsEveryTaskAndStampsLastTaskVersion()
    {
        var manager = new PTProcurementProjectMigrationManager(TestRoot.Instance);

        var project = await manager.Start(CreateProjectJson(0));

        var documents = project["DocumentsAndPriceLists"]["ListData"];
        var demandSnapshots = documents[0]["ListData"][0]["Snapshots"];
        var functionalDemandSnapshots = documents[1]["ListData"][0]["Snapshots"];
        Assert.Equal("DemandSnapshotList", demandSnapshots.Value<string>("Type"));
        Assert.Equal("FunctionalDemandSnapshotList", functionalDemandSnapshots.Value<string>("Type"));
        // Both new lists reserve IDs after the last one in use (10), from the one counter.
        Assert.Equal(11, demandSnapshots.Value<int>("PTUniqueID"));
        Assert.Equal(12, functionalDemandSnapshots.Value<int>("PTUniqueID"));
        Assert.Equal(12, project.Value<int>("LastPTUniqueID"));
        Assert.Equal(12, documents[0]["MetaInfo"].Count());
        Assert.Equal(0, documents[2]["ListData"][0].Value<int>("TargetQuantity"));
        Assert.Single(project["RespondingCompanies"][0]["SupplierContact"]);
        Assert.Equal(manager.LastTaskVersion, project.Value<uint>("ModelVersion"));
    }

    [Fact]
    public async Task Start_ProjectAtLastTaskVersion_IsLeftAsItIs()
    {
        var manager = new PTProcurementProjectMigrationManager(TestRoot.Instance);
        var project = CreateProjectJson(manager.LastTaskVersion);
        var savedProject = project.DeepClone();

        // What IsMigrationRequired compares: the saved version is not below the last task's.
        Assert.Equal(manager.LastTaskVersion, manager.GetDataVersion(project));

        var migratedProject = await manager.Start(project);

        Assert.True(JToken.DeepEquals(savedProject, migratedProject));
    }
}
