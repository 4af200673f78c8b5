namespace DrabeTia.Migration.Json
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Core;
    using Core.Helpers;
    using Core.Localization;

    using Common;

    using Newtonsoft.Json.Linq;

    /// <summary>
    /// Implementation of <see cref="MigrationManagerBase{DataType}" /> that converts Json persisted data
    /// based a versioning scheme starting at 0.
    /// </summary>
    public class JsonMigrationManager : MigrationManagerBase<JObject>
    {
        /// <summary>
        /// The first data version.
        /// </summary>
        public const int FIRST_VERSION = 0;

        /// <summary>
        /// Gets a ref to the name of the version property.
        /// </summary>
        public string VersionPropertyName { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="JsonMigrationManager"/> class with the
        /// given root and collection of tasks, at initial version of 0 and the name of "Version"
        /// for the version-property.
        /// </summary>
        /// <param name="aRoot">The containing root.</param>
        /// <param name="someTasks">The migration tasks for intermediate versions.</param>
        public JsonMigrationManager(IRoot aRoot, List<TVersioningTask> someTasks) : this(aRoot, someTasks.ToArray())
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="JsonMigrationManager"/> class with the
        /// given root and collection of tasks, at initial version of 0 and the name of "Version"
        /// for the version-property.
        /// </summary>
        /// <param name="aRoot">The containing root.</param>
        /// <param name="someTasks">The migration tasks for intermediate versions.</param>
        public JsonMigrationManager(IRoot aRoot, params TVersioningTask[] someTasks)
            : this(aRoot, "Version", someTasks)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="JsonMigrationManager"/> class with the
        /// given root and collection of tasks, at initial version of 0.
        /// </summary>
        /// <param name="aRoot">The containing root.</param>
        /// <param name="aVersionPropertyName">Name of the version property.</param>
        /// <param name="someTasks">The migration tasks for intermediate versions.</param>
        public JsonMigrationManager(IRoot aRoot, string aVersionPropertyName, List<TVersioningTask> someTasks)
            : this(aRoot, aVersionPropertyName, someTasks.ToArray())
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="JsonMigrationManager"/> class with the
        /// given root and collection of tasks, at initial version of 0.
        /// </summary>
        /// <param name="aRoot">The containing root.</param>
        /// <param name="aVersionPropertyName">Name of the version property.</param>
        /// <param name="someTasks">The migration tasks for intermediate versions.</param>
        public JsonMigrationManager(IRoot aRoot, string aVersionPropertyName, params TVersioningTask[] someTasks)
            : base(aRoot, someTasks)
        {
            // This has to be set before Ready runs, because the version-name check in
            // ValidateTasks reads it.
            VersionPropertyName = aVersionPropertyName;

            Ready(this);
        }

        /// <inheritdoc />
        public override uint GetDataVersion(JObject someData)
        {
            // SelectToken reads the name as a JSON path, so a dotted name would reach a nested
            // property.
            var token = someData.SelectToken(VersionPropertyName);

            // Data with no version property counts as version 0, the same as FIRST_VERSION.
            return (token == null) ? 0 : token.ToObject<uint>();
        }

        /// <inheritdoc />
        protected override void SetDataVersion(JObject someData, uint aNewVersion)
        {
            // The indexer sets a top-level property by its literal name, while reading goes
            // through a path; the two agree only for simple names.
            someData[VersionPropertyName] = aNewVersion;
        }

        /// <inheritdoc />
        protected override void ValidateTasks()
        {
            base.ValidateTasks();

            // Ensure is given a blank-name check in addition to the base validation.
            this.Ensure<ArgumentException>(!string.IsNullOrWhiteSpace(VersionPropertyName), LocStrings.Exception_Migration_Json_InvalidVersionProperty);
        }
    }
}
