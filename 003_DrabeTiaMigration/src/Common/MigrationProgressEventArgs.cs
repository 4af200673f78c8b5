using System;

namespace DrabeTia.Migration.Common
{
  public class MigrationProgressEventArgs : EventArgs
  {
    public float Progress { get; set; }
  }

  /// <summary>
  /// Raised with Progress as a fraction from 0 to 1.
  /// </summary>
  public delegate void MigrationProgressEventHandler(object aSender, MigrationProgressEventArgs someArgs);
}
