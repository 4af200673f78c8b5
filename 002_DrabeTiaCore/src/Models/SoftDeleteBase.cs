/*
 * Abstract base providing a soft-delete flag plus created and modified times, both stamped with
 * the current UTC time at construction.
 */
using DrabeTia.Core.Interfaces;
using System;

namespace DrabeTia.Core.Models
{
    public abstract class SoftDeleteBase : ISoftDelete
    {
        public bool IsDeleted { get; set; }
        public DateTime CreatedOn { get; set; } = DateTime.UtcNow;
        public DateTime ModifiedOn { get; set; } = DateTime.UtcNow;
    }
}
