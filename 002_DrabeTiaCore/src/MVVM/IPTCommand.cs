/*
 * ICommand plus OnCanExecuteChanged, named after ICommand's CanExecuteChanged event.
 */
using System.Windows.Input;

namespace DrabeTia.Core.MVVM;

public interface IPTCommand : ICommand
{
    void OnCanExecuteChanged();
}
