using DrabeTia.Core;
using DrabeTia.Core.Helpers;
using DrabeTia.Core.Interfaces;
using DrabeTia.Core.Localization;
using DrabeTia.Core.Models;

using DrabeTia.Migration.Common.Utils;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace DrabeTia.Migration.Common
{
  /// <summary>
  /// Runs its tasks in array order against one piece of data, skipping tasks whose version the data
  /// already has and stamping each finished task's version onto the data.
  /// </summary>
  public abstract class MigrationManagerBase<DataType> : IGetRoot
    where DataType : class
  {
    #region nested types

    public class TVersioningTask
    {
      public uint Version { get; }
      public MigrationTaskBase<DataType> MigrationTask { get; }

      public TVersioningTask(uint aVersion, MigrationTaskBase<DataType> aTask)
      {
        Version = aVersion;
        MigrationTask = aTask;
      }
    }

    #endregion

    #region members and accessors

    public event MigrationProgressEventHandler ProgressChanged;

    public IRoot Root { get; }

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

    public bool HasActiveTask { get => ActiveTask != null; }

    public float Progress
    {
      get
      {
        var lTotalWeight = 0.0f;
        var lWeightedProgress = 0.0f;

        foreach (var lEntry in Tasks)
        {
          // Skipped tasks do not affect the total progress
          if (lEntry.MigrationTask.Status == MigrationStatus.Skipped)
          {
            continue;
          }

          lTotalWeight += lEntry.MigrationTask.TaskWeight;
          lWeightedProgress += lEntry.MigrationTask.WeightedProgress;
        }

        // Returns 1 when every task is skipped or all weights are zero, avoiding a divide by zero.
        if (lTotalWeight == 0.0f)
        {
          return 1.0f;
        }

        // Weights 1 and 3, with the first done and the second half done, give (1 + 1.5) / 4 =
        // 0.625.
        return lWeightedProgress / lTotalWeight;
      }
    }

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
            return HasActiveTask ? ActiveTask.MigrationTask.Description : LocStrings.Migration_Status_InProgress;
        }

        throw AssertHelpers.CreateException<ArgumentOutOfRangeException>(this, LocStrings.Exception_UnhandledCase, Status);
      }
    }

    private static readonly object[] NO_ARGS = Array.Empty<object>();
    public virtual object[] DescriptionArgs
    {
      get => HasActiveTask ? ActiveTask.MigrationTask.DescriptionArgs : NO_ARGS;
    }

    // The "data version" the data will have after processing, i.e. the last task's version
    public uint LastTaskVersion
    {
      get
      {
        var lLast = Tasks.LastOrDefault();
        // Tasks are validated to have strictly increasing versions, so the last entry has the
        // highest; an empty list gives 0.
        return (uint)(lLast != null ? lLast.Version : 0u);
      }
    }

    protected TVersioningTask[] Tasks { get; }

    protected TVersioningTask ActiveTask
    {
      get => _activeTask;

      set
      {
        // Moves the subscription from the old task to the new one so only the active task raises
        // manager progress.
        if (!Equals(_activeTask, value))
        {
          if (_activeTask != null)
          {
            _activeTask.MigrationTask.ProgressChanged -= OnTaskProgressChanged;
          }

          _activeTask = value;

          if (_activeTask != null)
          {
            _activeTask.MigrationTask.ProgressChanged += OnTaskProgressChanged;
          }
        }
      }
    }

    private List<Type> _uninitializedDerivedTypes { get; } = new List<Type>();
    protected bool IsInitialized { get => _uninitializedDerivedTypes.IsEmpty(); }

    private MigrationStatus _status = MigrationStatus.PendingStart;
    private TVersioningTask _activeTask = null;

    #endregion

    #region functions

    /// <summary>
    /// Every type from the concrete class down to this base is recorded as uninitialized, and
    /// validation runs only after each one has called Ready with itself.
    /// </summary>
    public MigrationManagerBase(IRoot aRoot, params TVersioningTask[] someTasks)
    {
      // Walks up from the runtime type, so each intermediate derived class must also call Ready or
      // IsInitialized never becomes true.
      for (Type lCurType = GetType(); lCurType != typeof(MigrationManagerBase<DataType>); lCurType = lCurType.BaseType)
      {
        _uninitializedDerivedTypes.Add(lCurType);
      }
      _uninitializedDerivedTypes.Add(typeof(MigrationManagerBase<DataType>));

      Root = aRoot;

      Tasks = someTasks;

      foreach (var lTask in Tasks)
      {
        lTask.MigrationTask.Initialize(aRoot);
      }

      // Removes only this base type; with derived types still listed, validation waits for their
      // own Ready calls.
      Ready(this);
    }

    public Task<DataType> Start(DataType someData)
    {
      return Task.Run(async () =>
      {
        try
        {
          Status = MigrationStatus.InProgress;

          // Start can be called from a derived constructor before the remaining Ready calls, so
          // the worker polls until the type list is empty.
          while (!IsInitialized)
          {
            // Make sure we do not start the migration before we have built the list of tasks.
            Thread.Sleep(10);
          }

          uint lCurDataVersion = GetDataVersion(someData);

          foreach (var lEntry in Tasks)
          {
            // Equal versions also skip, because the data already carries that task's stamp.
            if (lCurDataVersion >= lEntry.Version)
            {
              lEntry.MigrationTask.Skip();
              continue;
            }

            ActiveTask = lEntry;
            someData = await ActiveTask.MigrationTask.Start(someData);

            // Stamping after each task means a later failure leaves the data at the last completed
            // version.
            SetDataVersion(someData, lEntry.Version);
            lCurDataVersion = lEntry.Version;

            NotifyProgressChanged();
          }

          Status = MigrationStatus.Completed;
        }
        catch (Exception)
        {
          Status = MigrationStatus.Failed;
          throw;
        }
        finally
        {
          // Unsubscribes from the last task on success and failure alike.
          ActiveTask = null;
        }

        return someData;
      });
    }

    protected virtual void OnTaskProgressChanged(object aSender, MigrationProgressEventArgs someArgs)
    {
      NotifyProgressChanged();
    }

    protected void NotifyProgressChanged()
    {
      ProgressChanged?.Invoke(this, new MigrationProgressEventArgs()
      {
        Progress = Progress
      });
    }

    protected void Ready<TCaller>(TCaller _)
    {
      // Removing a type that is not listed changes nothing, so repeated calls are harmless.
      _uninitializedDerivedTypes.Remove(typeof(TCaller));

      // Only validate once all derived types have called this
      if (IsInitialized)
      {
        ValidateTasks();
      }
    }

    protected virtual void ValidateTasks()
    {
      if (!AssertHelpers.Ensure<InvalidOperationException>(this, IsInitialized, LocStrings.Exception_Migration_InitializationInProgress))
      {
        return;
      }

      TVersioningTask lPrev = null;
      foreach (var lEntry in Tasks)
      {
        var lIsTaskValid = lEntry?.MigrationTask != null;
        AssertHelpers.Ensure<ArgumentNullException>(this, lIsTaskValid, LocStrings.Exception_Migration_MissingMigrationTask);

        // Versions must strictly increase; duplicates count as out of order.
        var lHasValidOrder = lIsTaskValid && (lPrev == null || lPrev.Version < lEntry.Version);
        AssertHelpers.Ensure<ArgumentException>(this, lHasValidOrder, LocStrings.Exception_Migration_InvalidOrder);

        lEntry.MigrationTask.Validate();

        lPrev = lEntry;
      }
    }

    public abstract uint GetDataVersion(DataType someData);

    protected abstract void SetDataVersion(DataType someData, uint aNewVersion);

    #endregion
  };
}
