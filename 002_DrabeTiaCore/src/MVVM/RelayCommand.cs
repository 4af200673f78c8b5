/*
 * Adapts plain delegates to command objects. CanExecute consults an optional guard and treats a
 * missing guard as always allowed, and Execute invokes the action. OnCanExecuteChanged raises
 * CanExecuteChanged so listeners ask the guard again. The generic variant casts the untyped
 * parameter to T before passing it to either delegate.
 */
using System;

namespace DrabeTia.Core.MVVM
{
    public class RelayCommand : IPTCommand
    {
        public event EventHandler CanExecuteChanged;

        private readonly Action _execute;
        private readonly Func<bool> _canExecute;

        public RelayCommand(Action anExecuteAction) : this(anExecuteAction, null)
        {
        }

        public RelayCommand(Action anExecuteAction, Func<bool> aCanExecuteAction)
        {
            if (anExecuteAction == null)
                throw new ArgumentNullException("execute");
            _execute = anExecuteAction;
            _canExecute = aCanExecuteAction;
        }

        /// <summary>
        /// For subclasses that supply their own execution, as AsyncRelayCommand does; such a
        /// subclass must override Execute, since the action delegate stays null here.
        /// </summary>
        protected RelayCommand(Func<bool> aCanExecuteAction)
        {
            _execute = null;
            _canExecute = aCanExecuteAction;
        }

        public virtual bool CanExecute(object o)
        {
            return _canExecute == null || _canExecute();
        }

        public virtual void Execute(object o)
        {
            _execute();
        }

        public void OnCanExecuteChanged()
        {
            // The null-conditional call skips raising the event when nothing is subscribed.
            CanExecuteChanged?.Invoke(this, new EventArgs());
        }
    }

    public class RelayCommand<T> : IPTCommand
    {
        public event EventHandler CanExecuteChanged;

        private readonly Action<T> _execute;
        private readonly Predicate<T> _canExecute;

        public RelayCommand(Action<T> anExecuteAction) : this(anExecuteAction, null)
        {
        }

        public RelayCommand(Action<T> anExecuteAction, Predicate<T> aCanExecuteAction)
        {
            if (anExecuteAction == null)
                throw new ArgumentNullException("execute");
            _execute = anExecuteAction;
            _canExecute = aCanExecuteAction;
        }

        protected RelayCommand(Predicate<T> aCanExecuteAction)
        {
            _execute = null;
            _canExecute = aCanExecuteAction;
        }

        public virtual bool CanExecute(object aParameter)
        {
            // The cast happens only when a guard exists, and it throws InvalidCastException for a
            // parameter of another type.
            return _canExecute == null || _canExecute((T)aParameter);
        }

        public virtual void Execute(object aParameter)
        {
            _execute((T)aParameter);
        }

        public void OnCanExecuteChanged()
        {
            CanExecuteChanged?.Invoke(this, new EventArgs());
        }
    }
}
