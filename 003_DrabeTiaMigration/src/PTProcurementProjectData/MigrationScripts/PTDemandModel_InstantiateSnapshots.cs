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
    /// Migration task that finds all PTDemandModel in a json PTProcurementProjectData and creates
    /// the "documentation snapshots".
    /// </summary>
    internal class PTDemandModel_InstantiateSnapshots : JsonMigrationTaskBase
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

        /// <inheritdoc />
        public override Task<JObject> Start(JObject someData)
        {
            return Task.Run(() =>
            {
                Status = MigrationStatus.InProgress;

                var jsonHelper = new JsonHelper(Root);

                var demands = jsonHelper.FindAllWithTypeInArray(
                    someData, ArrayProperty, "Type", "Demand"
                );
                
                int? puid;

                // The counter is required: the loop writes it back, and new snapshot lists take
                // their IDs from it.
                if (!jsonHelper.TryReadProperty(someData, LastPTUniqueIDProp, out puid))
                {
                    AssertHelpers.Throw<DataException>(this, LocStrings.Exception_CorruptProjectFile);
                }

                Progress = SearchProgress;

                var count = demands.Count();

                if (count > 0)
                {
                    // With the search taking 0.1, each of N items adds 0.9/N, so with 3 demands
                    // every step adds 0.3 and the loop ends at 1.0.
                    float progressPart = (1f - SearchProgress) / count;

                    foreach (var demand in demands)
                    {
                        var snapshotProp = demand[SnapshotProp];

                        // Only a present but empty Snapshots value is replaced; a demand with no
                        // Snapshots property, or one that already has values, keeps what it has.
                        if ((null != snapshotProp) && (!snapshotProp.HasValues))
                        {
                            // The counter holds the last ID in use, so each new snapshot list
                            // reserves the next one, in the order the array gives.
                            puid = puid + 1;

                            demand[SnapshotProp] =
                                SnapshotsData.GetPTDemandSnapshotsListModelData(puid.Value);
                        }

                        Progress += progressPart;
                    }

                    // The counter is written back only when demands were found; with none,
                    // LastPTUniqueID keeps its old value.
                    someData[LastPTUniqueIDProp] = puid;
                }

                // Set exactly to 1 because summing float steps can stop a little short of it.
                Progress = 1f;
                Status = MigrationStatus.Completed;

                return someData;
            });
        }

        /// <inheritdoc />
        public override float TaskWeight { get; } = 5;
    }
}
