using DrabeTia.Core.Helpers;
using System;

namespace DrabeTia.Core.Types
{
    /// <summary>
    /// Base for disposable types; derived classes override Dispose(bool) and call the base so the
    /// flag gets set.
    /// </summary>
    public abstract class Disposable : IDisposable
    {
        /// <summary>
        /// whether or not the current object instance has been disposed
        /// </summary>
        private bool _isDisposed;

        public bool IsDisposed => _isDisposed;

        /// <summary>
        /// Runs only if Dispose was never called, passing false because managed references may
        /// already be finalized.
        /// </summary>
        ~Disposable() 
        { 
            Dispose(false); 
        }

        /// <summary>
        /// disposes the current object instance
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // After explicit disposal the finalizer is no longer needed.
            GC.SuppressFinalize(this);
        }
        
        /// <summary>
        /// provides a way for derived classes to handle the dispose logic
        /// </summary>
        protected virtual void Dispose(bool shouldDispose)
        {
            // A second call leaves the flag set and does nothing more.
            if (!IsDisposed)
            {
                _isDisposed = true;
            }
        }
    }
}
