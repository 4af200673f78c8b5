/*
 * Extends the relay commands with asynchronous delegates and keeps each instance from running two
 * of them at once, using an integer flag. Execute forwards to ExecuteAsync, which claims the flag
 * atomically, awaits the delegate and clears the flag in a finally block. CanExecute reports false
 * as long as the flag is set.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace DrabeTia.Core.MVVM
{
    public class AsyncRelayCommand : RelayCommand
    {
        private readonly Func<Task> _execute;
        /// <summary>
        /// 0 when idle and 1 while a run is in progress; kept as an int so Interlocked.Exchange can
        /// swap it.
        /// </summary>
        private volatile int _isLocked;

        public AsyncRelayCommand(Func<Task> anExecuteAction) : this(anExecuteAction, null)
        {
        }

        /// <summary>
        /// Passes only the guard to the base, whose protected constructor leaves its own delegate
        /// unset, so execution goes through the overrides here.
        /// </summary>
        public AsyncRelayCommand(Func<Task> anExecuteAction, Func<bool> aCanExecuteAction) : base(aCanExecuteAction)
        {
            if (anExecuteAction == null)
            {
                throw new ArgumentNullException("execute");
            }
            _execute = anExecuteAction;
        }

        public override bool CanExecute(object o)
        {
            return _isLocked == 0 && base.CanExecute(o);
        }

        public override async void Execute(object o)
        {
            await ExecuteAsync();
        }

        public async Task ExecuteAsync()
        {
            // Exchange writes 1 and returns the old value, so of two overlapping calls only the
            // one that saw 0 runs; the other returns a completed task without calling the
            // delegate.
            if (Interlocked.Exchange(ref _isLocked, 1) != 0) return;

            try
            {
                await _execute();
            }
            finally
            {
                // Cleared in finally so a delegate that throws does not leave the command
                // reporting false from CanExecute.
                _isLocked = 0;
            }
        }
    }

    public class AsyncRelayCommand<T> : RelayCommand<T>
    {
        private readonly Func<T, Task> _execute;
        private volatile int _isLocked;

        public AsyncRelayCommand(Func<T, Task> anExecuteAction) : this(anExecuteAction, null)
        {
        }

        public AsyncRelayCommand(Func<T, Task> anExecuteAction, Predicate<T> aCanExecuteAction) : base(aCanExecuteAction)
        {
            if (anExecuteAction == null)
            {
                throw new ArgumentNullException("execute");
            }
            _execute = anExecuteAction;
        }

        public override bool CanExecute(object aParameter)
        {
            return _isLocked == 0 && base.CanExecute(aParameter);
        }

        public override async void Execute(object aParameter)
        {
            // The cast throws if the parameter is not a T, and also throws for a null parameter
            // when T is a value type.
            await ExecuteAsync((T)aParameter);
        }

        public async Task ExecuteAsync(T aParameter)
        {
            if (Interlocked.Exchange(ref _isLocked, 1) != 0) return;

            try
            {
                await _execute(aParameter);
            }
            finally
            {
                _isLocked = 0;
            }
        }
    }
}
