/*
 * Declares a command that reports whether it can run, runs with a parameter, and signals when that
 * answer changes.
 */
using System;
namespace prilaZa.Time.UI.Commands
{
    public interface ICommand
    {
        event EventHandler CanExecuteChanged;

        bool CanExecute(object parameter);
        void Execute(object parameter);
    }
}
