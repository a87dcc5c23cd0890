/*
 * Wraps an action and an optional predicate as an ICommand, so a view can bind behavior without
 * writing a class for each command.
 */
using System;

namespace prilaZa.Time.UI.Commands
{
    /// <summary>
    /// ICommand that hands Execute and CanExecute on to delegates.
    /// </summary>
    public class RelayCommand : ICommand
    {
        private readonly Action<object> _execute;
        private readonly Predicate<object> _canExecute;

        public RelayCommand(Action<object> execute, Predicate<object> canExecute = null)
        {
            _execute = execute;
            _canExecute = canExecute;
        }

        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter)
        {
            // Without a predicate, the command can always execute.
            return _canExecute == null || _canExecute(parameter);
        }

        public void Execute(object parameter)
        {
            _execute(parameter);
        }
    }
}
