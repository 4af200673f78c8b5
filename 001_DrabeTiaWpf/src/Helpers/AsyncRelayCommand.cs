using System;
using System.Windows.Input;
using DrabeTia.Core.MVVM;

namespace DrabeTia.Wpf.Helpers
{
    /// <summary>
    /// Specialized form of AsyncRelayCommand which extends its base with the following things:
    /// <list type="bullet">
    /// <item>
    /// <see cref="CanExecuteChanged"/> event is forwarded to <see cref="CommandManager.RequerySuggested"/>, so WPF re-queries the command's state automatically.
    /// </item>
    /// </list>
    /// </summary>
    public class AsyncRelayCommand<T> : Core.MVVM.AsyncRelayCommand<T>, ICommand
    {
        #region Public
        /// <summary>
        /// Hides the base event so that handlers added through this type go to
        /// CommandManager.RequerySuggested, which WPF raises on input and focus changes to re-query
        /// CanExecute.
        /// </summary>
        public new event EventHandler CanExecuteChanged { add => CommandManager.RequerySuggested += value; remove => CommandManager.RequerySuggested -= value; }

        public AsyncRelayCommand(Func<T, System.Threading.Tasks.Task> anExecuteAction) : base(anExecuteAction, null) { }
        public AsyncRelayCommand(Func<T, System.Threading.Tasks.Task> anExecuteAction, Predicate<T> aCanExecuteAction) : base(anExecuteAction, aCanExecuteAction) { }
        #endregion
    }
}
