namespace DrabeTia.Migration.Json
{
    using Common;

    using Newtonsoft.Json.Linq;

    /// <summary>
    /// Implements <see cref="MigrationTaskBase{DataType}"/> that aggregates several migration
    /// tasks into one by sequencing their <see cref="MigrationTaskBase{DataType}.Description"/>,
    /// <see cref="MigrationTaskBase{DataType}.DescriptionArgs"/> and <see cref="MigrationTaskBase{DataType}.Progress"/>
    /// into one combined output. Each individual task has an internal weight of <see cref="MigrationTaskBase{DataType}.TaskWeight"/>
    /// that is used for calculating the total progress of the complex task.
    /// </summary>
    internal class JsonComplexMigrationTask : ComplexMigrationTask<JObject>
    {
        /// <summary>
        /// Creates a new instance of <see cref="JsonComplexMigrationTask"/> with all the <paramref name="someTasks"/>.
        /// </summary>
        /// <param name="someTasks">The tasks that this complex task will manage (at least two).</param>
        public JsonComplexMigrationTask(params MigrationTaskBase<JObject>[] someTasks)
            : base(someTasks)
        {
        }
    }
}
