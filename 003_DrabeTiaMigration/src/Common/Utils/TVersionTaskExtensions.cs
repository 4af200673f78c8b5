using DrabeTia.Core.Helpers;
using DrabeTia.Core.Localization;

using System;
using System.Collections.Generic;

namespace DrabeTia.Migration.Common.Utils
{
  public static class TVersionTaskExtensions
  {
    /// <summary>
    /// Lets collection initializers take a version and a task as a pair in place of building
    /// TVersioningTask explicitly.
    /// </summary>
    public static void Add<DataType>(this ICollection<MigrationManagerBase<DataType>.TVersioningTask> aTarget, uint aVersion, MigrationTaskBase<DataType> aMigrationTask)
      where DataType : class
    {
      // A null target raises a descriptive exception rather than failing inside the inner Add.
      if (aTarget == null)
      {
        throw AssertHelpers.CreateException<ArgumentNullException>(aTarget, LocStrings.Exception_NullReference);
      }

      aTarget.Add(new MigrationManagerBase<DataType>.TVersioningTask(aVersion, aMigrationTask));
    }
  }
}
