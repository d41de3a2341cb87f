/*
 * ICommand that wraps an execute delegate and an optional predicate; with no predicate the command
 * can always execute, and CanExecuteChanged is forwarded to WPF's CommandManager.RequerySuggested
 * so bound controls re-query whenever WPF suggests it.
 */
using System;
using System.Windows.Input;

namespace DocuBoard.WPF.Styles
{
    public class RelayCommand : ICommand
    {
        private readonly Func<object, bool> _canExecute;
        private readonly Action<object> _execute;

        public RelayCommand(Action<object> execute, Func<object, bool> canExecute = null)
        {
            _execute = execute;
            _canExecute = canExecute;
        }

        public event EventHandler CanExecuteChanged
        {
            add => CommandManager.RequerySuggested += value;
            remove => CommandManager.RequerySuggested -= value;
        }

        public bool CanExecute(object parameter)
        {
            return _canExecute == null || _canExecute(parameter);
        }

        public void Execute(object parameter)
        {
            _execute(parameter);
        }
    }
}
