namespace DrabeTia.Migration.Common
{
  /// <summary>
  /// Skipped is set only on tasks and is excluded from the weighted total.
  /// </summary>
  public enum MigrationStatus
  {
    PendingStart,
    InProgress,
    Failed,
    Completed,
    Skipped
  }
}
