namespace DrabeTia.Migration.Common
{
    using System;
    using System.Threading.Tasks;

    using Core;
    using Core.Helpers;
    using Core.Localization;
    using Core.Models;

    /// <summary>
    /// Implements <see cref="MigrationTaskBase{DataType}"/> that aggregates several migration
    /// tasks into one by sequencing their <see cref="MigrationTaskBase{DataType}.Description"/>,
    /// <see cref="MigrationTaskBase{DataType}.DescriptionArgs"/> and <see cref="MigrationTaskBase{DataType}.Progress"/>
    /// into one combined output. Each individual task has an internal weight of <see cref="MigrationTaskBase{DataType}.TaskWeight"/>
    /// that is used for calculating the total progress of the complex task.
    /// </summary>
    public class ComplexMigrationTask<DataType> : MigrationTaskBase<DataType> where DataType : class
    {
        /// <summary>
        /// Empty array constant.
        /// </summary>
        private static readonly object[] NO_ARGS = new object[0];

        /// <summary>
        /// Collection of individual tasks.
        /// </summary>
        private readonly MigrationTaskBase<DataType>[] _subTasks;

        /// <summary>
        /// Tracks the current running task.
        /// </summary>
        private MigrationTaskBase<DataType> _activeTask;

        /// <summary>
        /// Gets a value indicating whether task is running.
        /// </summary>
        public bool HasActiveTask => _activeTask != null;

        /// <inheritdoc />
        public override float Progress
        {
            get
            {
                float sum = 0;
                float totalWeight = 0;

                foreach (var subTask in _subTasks)
                {
                    sum += subTask.WeightedProgress;
                    totalWeight += subTask.TaskWeight;
                }

                // The result is the sum of weighted progress divided by the total weight. With
                // weights 5 and 2, a done first task and an unstarted second give 5/7, about 0.71.
                // With no sub-tasks it is 0/0, which gives NaN.
                return (sum / totalWeight);
            }
            protected set
            {
                // The combined progress is always computed from the sub-tasks, so setting it
                // directly throws.
                AssertHelpers.Throw<InvalidOperationException>(this, LocStrings.Exception_NotSupported);
            }
        }

        /// <inheritdoc />
        public override float TaskWeight
        {
            get
            {
                float weight = 0;

                foreach (var task in _subTasks)
                {
                    weight += task.TaskWeight;
                }

                return weight;
            }
        }

        /// <inheritdoc />
        public override LocString Description
        {
            get
            {
                switch (Status)
                {
                    case MigrationStatus.PendingStart: return LocStrings.Migration_Status_PendingStart;
                    case MigrationStatus.Completed: return LocStrings.Migration_Status_Completed;
                    case MigrationStatus.Failed: return LocStrings.Migration_Status_Failed;
                    // While a sub-task runs, its own description is shown.
                    case MigrationStatus.InProgress: return HasActiveTask ?
                          _activeTask.Description : LocStrings.Migration_Status_InProgress;
                    default:
                        throw this.CreateException<ArgumentOutOfRangeException>(
                            LocStrings.Exception_UnhandledCase, Status);
                }
            }
        }

        /// <inheritdoc />
        public override object[] DescriptionArgs
        {
            get
            {
                return HasActiveTask ? _activeTask.DescriptionArgs : ComplexMigrationTask<DataType>.NO_ARGS;
            }
        }

        /// <summary>
        /// Creates a new instance of <see cref="ComplexMigrationTask{DataType}"/> with all the <paramref name="someTasks"/>.
        /// </summary>
        /// <param name="someTasks">The tasks that this complex task will manage (at least two).</param>
        public ComplexMigrationTask(params MigrationTaskBase<DataType>[] someTasks)
        {
            _subTasks = someTasks;
        }

        /// <inheritdoc />
        public override void Initialize(IRoot aRoot)
        {
            base.Initialize(aRoot);

            foreach (var subTask in _subTasks)
            {
                subTask.Initialize(aRoot);
            }
        }

        /// <inheritdoc />
        public async override Task<DataType> Start(DataType someData)
        {
            Status = MigrationStatus.InProgress;

            foreach (var subTask in _subTasks)
            {
                // The active task is set first, so Description and DescriptionArgs already reflect
                // it while it starts.
                _activeTask = subTask;
                // The handler is attached only while this sub-task runs and removed when it
                // finishes, so progress events reach listeners only from the running task.
                subTask.ProgressChanged += OnTaskProgressChanged;

                // Sub-tasks run one after another, and each receives the data the previous one
                // returned.
                someData = await subTask.Start(someData);

                subTask.ProgressChanged -= OnTaskProgressChanged;

                // A final notice after each sub-task finishes, so listeners see its completed
                // share.
                NotifyProgressChanged();
            }

            _activeTask = null;

            Status = MigrationStatus.Completed;

            return someData;
        }

        /// <summary>
        /// Occurs when a subtask has progress changed event.
        /// </summary>
        /// <param name="aSender">The sender of the event.</param>
        /// <param name="someArgs">The arguments containing information about event.</param>
        private void OnTaskProgressChanged(object aSender, MigrationProgressEventArgs someArgs)
        {
            NotifyProgressChanged();
        }

        /// <inheritdoc />
        public override void Validate()
        {
            foreach (var task in _subTasks)
            {
                // A null entry is reported through Ensure and skipped; Validate is called only on
                // entries that are present.
                var valid = this.Ensure<ArgumentNullException>(task != null, LocStrings.Exception_Migration_MissingMigrationTask);
                if (valid)
                {
                    task.Validate();
                }
            }
        }
    }
}
