/*
 * Builds the empty snapshot-list objects that the snapshot migrations place on demand and
 * functional-demand entries. Each call returns a new JObject whose PTUniqueID is the caller's id,
 * with Title null, flags and weight at their defaults, and MetaInfo and ListData as empty JSON
 * arrays with Count 0.
 */
namespace DrabeTia.Migration.PTProcurementProjectData.MigrationData
{
    using System.Collections.Generic;

    using Core.Interfaces;
    using Core.Models;

    using Newtonsoft.Json.Linq;

    internal static class SnapshotsData
    {
        /// <summary>
        /// Json.NET stores the empty lists as empty JArrays, so their element types leave no trace
        /// in the output; a fresh object per call means no two demands share one list.
        /// </summary>
        internal static JObject GetPTDemandSnapshotsListModelData(int aUniqueId)
        {
            return new JObject {
                new JProperty("$type", "DrabeTia.Core.Models.PTDemandSnapshotsListModel, DrabeTia.Core"),
                new JProperty("Type", "DemandSnapshotList"),
                new JProperty("PTUniqueID", aUniqueId),
                new JProperty("Title", null),
                new JProperty("IsApplicable", false),
                new JProperty("IsPartOfRFQ", true),
                new JProperty("Weight", 0d),
                new JProperty("WeightType", "InternallySet"),
                new JProperty("WeightIsLocked", false),
                new JProperty("IsMandatory", false),
                new JProperty("MetaInfo", new List<IMetaInfo>()),
                new JProperty("ListData", new List<PTDemandModel>()),
                new JProperty("Count", 0),
            };
        }

        /// <summary>
        /// Matches the demand version except for the $type, the Type tag
        /// FunctionalDemandSnapshotList and the list element type; callers pass either a new id or
        /// one already found in the data.
        /// </summary>
        internal static JObject GetPTFunctionalDemandSnapshotsListModelData(int aUniqueId)
        {
            return new JObject {
                new JProperty("$type", "DrabeTia.Core.Models.PTFunctionalDemandSnapshotsListModel, DrabeTia.Core"),
                new JProperty("Type", "FunctionalDemandSnapshotList"),
                new JProperty("PTUniqueID", aUniqueId),
                new JProperty("Title", null),
                new JProperty("IsApplicable", false),
                new JProperty("IsPartOfRFQ", true),
                new JProperty("Weight", 0d),
                new JProperty("WeightType", "InternallySet"),
                new JProperty("WeightIsLocked", false),
                new JProperty("IsMandatory", false),
                new JProperty("MetaInfo", new List<IMetaInfo>()),
                new JProperty("ListData", new List<PTFunctionalDemandModel>()),
                new JProperty("Count", 0),
            };
        }
    }
}
