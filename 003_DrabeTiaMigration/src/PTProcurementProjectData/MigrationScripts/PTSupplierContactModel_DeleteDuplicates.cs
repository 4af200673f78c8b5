namespace DrabeTia.Migration.PTProcurementProjectData.MigrationScripts
{
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Common;
    using Core.Helpers;
    using Core.Helpers.Json;

    using Json;

    using Newtonsoft.Json.Linq;

    /// <summary>
    /// Migration task that finds all PTSupplierContactModel in a json PTProcurementProjectData and removes
    /// duplicated entries that shared the same PTUniqueID.
    /// </summary>
    internal class PTSupplierContactModel_DeleteDuplicates : JsonMigrationTaskBase
    {
        /// <summary>Name of array-property in the PTProcurementProjectData.</summary>
        private const string ArrayProperty = "SupplierContact";

        /// <summary>Amount of progress reported during search.</summary>
        private const float SearchProgress = .1f;

        /// <summary>Part of total progress used to find duplicates vs delete duplicates.</summary>
        private const float FindDeleteRatio = .6f;

        /// <summary>Amount of progress reported during duplicate-find.</summary>
        private const float FindDuplicatesProgress = (1f - SearchProgress) * FindDeleteRatio;

        /// <summary>Amount of progress reported during duplicate-deletion.</summary>
        private const float DeleteProgress = (1f - SearchProgress) * (1f - FindDeleteRatio);

        /// <summary>
        /// Name of the "PTUniqueID" property.
        /// </summary>
        private const string PtUniqueIdProp = "PTUniqueID";

        /// <inheritdoc />
        public override Task<JObject> Start(JObject someData)
        {
            return Task.Run(() =>
            {
                Status = MigrationStatus.InProgress;

                var jsonHelper = new JsonHelper(Root);

                // The array name also serves as the type value looked for in the search.
                var spcArray = jsonHelper.FindAllWithTypeInArray(
                    someData, ArrayProperty, "Type", ArrayProperty
                );

                Progress = SearchProgress;

                var count = spcArray.Count();

                if (count > 0)
                {
                    // The find pass has 0.9 × 0.6 = 0.54 of the progress; with 9 contacts each one
                    // adds 0.06.
                    float findDuplicatesProgressParthalf = FindDuplicatesProgress / count;
                    var farFoundIDs = new List<int>();
                    // Removals are collected first and carried out after the loop, so the sequence
                    // being walked is not changed while it is read.
                    var farToRemove = new List<JToken>();

                    foreach (var spcElement in spcArray)
                    {
                        var puidProp = spcElement[PtUniqueIdProp];

                        if (null != puidProp)
                        {
                            var uid = puidProp.Value<int>();
                            
                            // The first entry seen with an ID is kept, and every later entry with
                            // that ID is marked for removal; entries without an ID are always
                            // kept.
                            if (farFoundIDs.Contains(uid))
                            {
                                farToRemove.Add(spcElement);
                            }
                            else
                            {
                                farFoundIDs.Add(uid);
                            }
                        }

                        Progress += findDuplicatesProgressParthalf;
                    }

                    // Deletion has 0.9 × 0.4 = 0.36 of the progress. With no duplicates this
                    // division is 0.36/0, which is infinity in float math, but the loop below then
                    // never runs and never adds it.
                    var removeProgress = DeleteProgress / farToRemove.Count;

                    foreach (var spc in farToRemove)
                    {
                        // Remove takes the token out of its parent array, so the duplicate
                        // disappears from someData.
                        spc.Remove();

                        Progress += removeProgress;
                    }
                }

                Progress = 1f;
                Status = MigrationStatus.Completed;

                return someData;
            });
        }

        /// <inheritdoc />
        public override float TaskWeight { get; } = 2;
    }
}
