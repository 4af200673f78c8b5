using DrabeTia.Core.Interfaces;
using System;

namespace DrabeTia.Core.ViewModels
{
    /// <summary>
    /// A base view model for a view model that supports the concept of "active vs archived"
    /// </summary>
    public abstract class SoftDeleteViewModel : LocalizedViewModel, IGetSoftDelete
    {
        protected abstract ISoftDelete SoftDeleteableModel { get; }

        public virtual DateTime CreatedOn
        {
            // Read-only by design, with no setter; the value comes only from the underlying model.
            get { return SoftDeleteableModel.CreatedOn; }
            // NOTE that we should never change CreatedOn - ther eisn't even a field for it here
        }

        public virtual DateTime ModifiedOn
        {
            get { return SoftDeleteableModel.ModifiedOn; }
            private set
            {
                // NOTE the setter used ONLY by this view model (used to be settable from the View code-behind)
                if (value != SoftDeleteableModel.ModifiedOn)
                {
                    SoftDeleteableModel.ModifiedOn = value;
                    NotifyPropertyChanged(nameof(ModifiedOn));
                }
            }
        }

        public virtual bool IsDeleted
        {
            get { return SoftDeleteableModel.IsDeleted; }
            private set
            {
                if (SoftDeleteableModel.IsDeleted != value)
                {
                    SoftDeleteableModel.IsDeleted = value;
                    // Each real state change updates ModifiedOn and marks the project unsaved
                    // before IsDeleted is notified.
                    MarkAsModified();
                    NotifyPropertyChanged(nameof(IsDeleted));
                }
            }
        }

        public virtual void MarkAsDeleted()
        {
            IsDeleted = true;
        }

        public virtual void RestoreDeleted()
        {
            IsDeleted = false;
        }

        public virtual void MarkAsModified()
        {
            // UTC timestamp; InvalidateSaveState propagates up the parent chain.
            ModifiedOn = DateTime.UtcNow;
            InvalidateSaveState();
        }
    }
}
