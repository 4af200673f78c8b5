namespace DrabeTia.Migration.PTProcurementProjectData
{
    using System.Collections.Generic;

    using Core;

    using Common.Utils;

    using Json;

    using MigrationScripts;

    /// <summary>
    /// Migrates a saved PTProcurementProject, as JSON, to the latest model version. The version is
    /// read from and stamped onto the project's "ModelVersion" property.
    /// </summary>
    public class PTProcurementProjectMigrationManager : JsonMigrationManager
    {
        /// <summary>
        /// Name of the version property of PTProcurementProject.
        /// </summary>
        private const string VersionProp = "ModelVersion";

        /// <summary>
        /// Initializes a new instance of the <see cref="PTProcurementProjectMigrationManager"/> class
        /// with all the project migration tasks.
        /// </summary>
        /// <param name="aRoot">The containing root.</param>
        public PTProcurementProjectMigrationManager(IRoot aRoot)
            : base(aRoot, VersionProp, new List<TVersioningTask>
            {
                // 1 and 2: both hand out new PTUniqueIDs from LastPTUniqueID and write it back, so
                // they run back to back and the functional demands continue from the counter the
                // demands left.
                { 1, new PTDemandModel_InstantiateSnapshots() },
                { 2, new PTFunctionalDemandModel_InstantiateSnapshots() },
                // 3 to 5 change values in place and neither read nor write the counter or the
                // snapshots, so they follow in the order they were written.
                { 3, new PTDocumentModel_AddLegacySearchPhraseMetaInfo() },
                { 4, new PTPriceArticleInfoModel_UintTargetQuantity() },
                { 5, new PTSupplierContactModel_DeleteDuplicates() },
            })
        {
            // The base types are ready; validation runs only once this type has called Ready too.
            Ready(this);
        }
    }
}
