/*
 * Wraps an execute action and a canExecute predicate as a bindable ribbon command with a name,
 * images, a tooltip and an enabled flag. Both delegates receive the command parameter from the
 * binding. Unlike the context-menu item, its CanExecuteChanged is not tied to CommandManager.
 * Callers must therefore call RaiseCanExecuteChanged when the predicate's inputs change.
 */
using System;
using System.Windows.Input;
using System.Windows.Media;
using Caliburn.Micro;

namespace DocuBoard.WPF.Abstractions.Ribbon
{
    public class RibbonCommandViewModel : PropertyChangedBase, ICommand
    {
        private readonly Predicate<object> _canExecute;
        private readonly Action<object> _execute;
        private bool _isEnabled;
        private ImageSource _largeImage;
        private string _name;
        private ImageSource _smallImage;
        private string _toolTip;

        public RibbonCommandViewModel(Action<object> execute)
            : this(execute, (f) => true)
        {
        }

        public RibbonCommandViewModel(Action<object> execute, Predicate<object> canExecute)
        {
            _execute = execute;
            _canExecute = canExecute;
            // Going through the property raises PropertyChanged; IsEnabled is separate from the
            // predicate, and neither CanExecute nor Execute reads it.
            IsEnabled = true;
        }

        public void RaiseCanExecuteChanged()
        {
            if (CanExecuteChanged != null)
            {
                CanExecuteChanged(this, new EventArgs());
            }
        }

        public string Name
        {
            get { return _name; }
            set { Set(ref _name, value); }
        }

        public ImageSource LargeImage
        {
            get { return _largeImage; }
            set { Set(ref _largeImage, value); }
        }

        public ImageSource SmallImage
        {
            get { return _smallImage; }
            set { Set(ref _smallImage, value); }
        }

        public bool IsEnabled
        {
            get { return _isEnabled; }
            set { Set(ref _isEnabled, value); }
        }

        public string ToolTip
        {
            get { return _toolTip; }
            set { Set(ref _toolTip, value); }
        }

        /// <summary>
        /// Starts with an empty handler, so raising the event never meets a null delegate.
        /// </summary>
        public event EventHandler CanExecuteChanged = delegate { };

        /// <summary>
        /// Virtual so subclasses can replace the check; the parameter is passed straight to the
        /// predicate.
        /// </summary>
        public virtual bool CanExecute(object parameter)
        {
            return _canExecute.Invoke(parameter);
        }

        public virtual void Execute(object parameter)
        {
            // Does not consult CanExecute first: WPF command sources check it, but a direct call
            // runs the action regardless.
            _execute.Invoke(parameter);
        }
    }
}
