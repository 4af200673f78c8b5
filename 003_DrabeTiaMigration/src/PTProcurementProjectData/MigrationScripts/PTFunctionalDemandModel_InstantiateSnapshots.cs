namespace DrabeTia.Migration.PTProcurementProjectData.MigrationScripts
{
    using System.Data;
    using System.Threading.Tasks;

    using Common;
    using Core.Helpers;
    using Core.Helpers.Json;
    using Core.Localization;

    using MigrationData;

    using Newtonsoft.Json.Linq;

    using Json;

    /// <summary>
    /// Migration task that finds all PTFunctionalDemandModel in a json PTProcurementProjectData and creates
    /// the "documentation snapshots".
    /// </summary>
    internal class PTFunctionalDemandModel_InstantiateSnapshots : JsonMigrationTaskBase
    {
        /// <summary>Name of array-property in the PTProcurementProjectData.</summary>
        private const string ArrayProperty = "ListData";

        /// <summary>Amount of progress reported during search.</summary>
        private const float SearchProgress = .1f;

        /// <summary>
        /// Name of the "Snapshot" property.
        /// </summary>
        private const string SnapshotProp = "Snapshots";

        /// <summary>
        /// Name of the "LastPTUniqueID" property.
        /// </summary>
        private const string LastPTUniqueIDProp = "LastPTUniqueID";

        /// <summary>
        /// Name of the "PTUniqueID" property.
        /// </summary>
        private const string PTUniqueIDProp = "PTUniqueID";

        /// <inheritdoc />
        public override Task<JObject> Start(JObject someData)
        {
            return Task.Run(() =>
            {
                Status = MigrationStatus.InProgress;

                var jsonHelper = new JsonHelper(Root);

                var functionalDemands = jsonHelper.FindAllWithTypeInArray(
                    someData, ArrayProperty, "Type", "FunctionalDemand"
                );
                
                int? puid;

                // The counter is read up front, before any snapshot list needs an ID.
                if (!jsonHelper.TryReadProperty(someData, LastPTUniqueIDProp, out puid))
                {
                    AssertHelpers.Throw<DataException>(this, LocStrings.Exception_CorruptProjectFile);
                }

                Progress = SearchProgress;

                var count = functionalDemands.Count();

                if (count > 0)
                {
                    // Each functional demand adds 0.9/N, so with 4 of them every step adds 0.225.
                    float progressPart = (1f - SearchProgress) / count;

                    foreach (var functionalDemand in functionalDemands)
                    {
                        var snapshotProp = functionalDemand[SnapshotProp];

                        // Entities from demand-section that does not have any snapshot yet
                        if (null != snapshotProp)
                        {
                            // An empty snapshot value gets a fresh list with the next ID after
                            // the counter, which holds the last ID in use.
                            if (!snapshotProp.HasValues)
                            {
                                puid = puid + 1;

                                functionalDemand[SnapshotProp] =
                                    SnapshotsData.GetPTFunctionalDemandSnapshotsListModelData(puid.Value);
                            }
                            else
                            {
                                // Entities from the information exchange section are loaded
                                var puidProp = snapshotProp[PTUniqueIDProp];

                                // A filled snapshot with no PTUniqueID is kept as it stands.
                                if (null != puidProp)
                                {
                                    var ipuid = puidProp.Value<int>();

                                    functionalDemand[SnapshotProp] =
                                        SnapshotsData.GetPTFunctionalDemandSnapshotsListModelData(ipuid);
                                }
                            }
                        }

                        Progress += progressPart;
                    }

                    // Only new IDs move the counter; rebuilt snapshots keep their own ID and leave
                    // the counter untouched.
                    someData[LastPTUniqueIDProp] = puid;
                }

                Progress = 1f;
                Status = MigrationStatus.Completed;

                return someData;
            });
        }

        /// <inheritdoc />
        public override float TaskWeight { get; } = 5;
    }
}
