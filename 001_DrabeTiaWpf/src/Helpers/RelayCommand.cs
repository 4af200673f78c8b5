/*
 * Wraps the core relay command types so that WPF raises their CanExecuteChanged through
 * CommandManager.RequerySuggested, which lets WPF query CanExecute again by itself after input and
 * focus changes. Each class lists ICommand again, so callers that go through ICommand get the
 * hiding event declared here. Code that holds a reference typed as the core base class still
 * reaches the base event instead.
 */
using System;
using System.Threading.Tasks;
using DrabeTia.Core.MVVM;
using System.Windows.Input;

namespace DrabeTia.Wpf.Helpers
{
    public class RelayCommand : DrabeTia.Core.MVVM.RelayCommand, ICommand
    {
        /// <summary>
        /// Handlers are attached to the global RequerySuggested event rather than stored on this
        /// instance, so removal must pass the same delegate that was added.
        /// </summary>
        public new event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public RelayCommand(Action anExecuteAction) : base(anExecuteAction, null) { }
        public RelayCommand(Action anExecuteAction, Func<bool> aCanExecuteAction) : base(anExecuteAction, aCanExecuteAction) { }
    }

    /// <summary>
    /// Generic variant: the same event routing, with a parameter passed to the execute action and
    /// to the can-execute predicate.
    /// </summary>
    public class RelayCommand<T> : DrabeTia.Core.MVVM.RelayCommand<T>, ICommand
    {
        public new event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public RelayCommand(Action<T> anExecuteAction) : base(anExecuteAction, null) { }
        public RelayCommand(Action<T> anExecuteAction, Predicate<T> aCanExecuteAction) : base(anExecuteAction, aCanExecuteAction) { }
    } 

    /// <summary>
    /// Variant for an action that returns a Task, with the same event routing.
    /// </summary>
    public class AsyncRelayCommand : DrabeTia.Core.MVVM.AsyncRelayCommand, ICommand
    {
        public new event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public AsyncRelayCommand(Func<Task> anExecuteAction) : base(anExecuteAction, null) { }
        public AsyncRelayCommand(Func<Task> anExecuteAction, Func<bool> aCanExecuteAction) : base(anExecuteAction, aCanExecuteAction) { }
    }
}
