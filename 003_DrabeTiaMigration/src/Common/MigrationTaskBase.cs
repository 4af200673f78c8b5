using DrabeTia.Core;
using DrabeTia.Core.Helpers;
using DrabeTia.Core.Interfaces;
using DrabeTia.Core.Localization;
using DrabeTia.Core.Models;

using System;
using System.Threading.Tasks;

namespace DrabeTia.Migration.Common
{
  public abstract class MigrationTaskBase<DataType> : IGetRoot
    where DataType : class
  {
    public event MigrationProgressEventHandler ProgressChanged;

    public IRoot Root { get; private set; }

    public MigrationStatus Status
    {
      get
      {
        return _status;
      }

      protected set
      {
        if (_status != value)
        {
          _status = value;
          NotifyProgressChanged();
        }
      }
    }

    /// <summary>
    /// Values are clamped to the 0 to 1 range, and a notification is raised only when the clamped
    /// value changes.
    /// </summary>
    public virtual float Progress
    {
      get => _progress;

      protected set
      {
        value = Math.Clamp(value, 0.0f, 1.0f);
        if (_progress != value)
        {
          _progress = value;
          NotifyProgressChanged();
        }
      }
    }

    /// <summary>
    /// Relative share of this task in the manager's total; overrides change how much its progress
    /// counts.
    /// </summary>
    public virtual float TaskWeight { get; } = 1.0f;

    /// <summary>
    /// Returns the Progress, multiplied by the task weight
    /// </summary>
    public float WeightedProgress { get => Progress * TaskWeight; }

    public virtual LocString Description
    {
      get
      {
        switch (Status)
        {
          case MigrationStatus.PendingStart:
            return LocStrings.Migration_Status_PendingStart;
          case MigrationStatus.Completed:
            return LocStrings.Migration_Status_Completed;
          case MigrationStatus.Failed:
            return LocStrings.Migration_Status_Failed;
          case MigrationStatus.InProgress:
            return LocStrings.Migration_Status_InProgress;
        }

        throw AssertHelpers.CreateException<ArgumentOutOfRangeException>(this, LocStrings.Exception_UnhandledCase, Status);
      }
    }

    public virtual object[] DescriptionArgs { get => new object[0]; }

    private MigrationStatus _status = MigrationStatus.PendingStart;
    private float _progress = 0;

    public virtual void Initialize(IRoot aRoot)
    {
      Root = aRoot;
    }
  
    /// <summary>
    /// Marks the task as not run, so the manager leaves its weight out of overall progress.
    /// </summary>
    public void Skip()
    {
      Status = MigrationStatus.Skipped;
    }

    /// <summary>
    /// Called once during manager validation, after tasks are known to be non-null and ordered.
    /// </summary>
    public virtual void Validate() { }

    /// <summary>
    /// Returns the upgraded data; the manager stamps the version afterwards, so tasks need not do
    /// so.
    /// </summary>
    public abstract Task<DataType> Start(DataType someData);

    protected void NotifyProgressChanged()
    {
      ProgressChanged?.Invoke(this, new MigrationProgressEventArgs()
      {
        Progress = Progress
      });
    }
  };
}
