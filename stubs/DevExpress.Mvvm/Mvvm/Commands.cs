// Stand-in for DevExpress.Mvvm.DelegateCommand / DelegateCommand<T> and their interfaces (DevExpress MVVM v22.1):
// Execute runs the delegate when canExecute allows it; RaiseCanExecuteChanged tells the bound controls to ask again.
using System;
using System.Windows.Input;

namespace DevExpress.Mvvm
{
    public interface IDelegateCommand : ICommand
    {
        void RaiseCanExecuteChanged();
    }

    public abstract class CommandBase<T> : IDelegateCommand, ICommand<T>
    {
        private readonly bool _useCommandManager;
        private EventHandler _canExecuteChanged;

        protected CommandBase(bool? useCommandManager = null)
        {
            _useCommandManager = useCommandManager ?? true;
        }

        protected Func<T, bool> canExecuteMethod;

        public event EventHandler CanExecuteChanged
        {
            add
            {
                if (_useCommandManager)
                    CommandManager.RequerySuggested += value;
                _canExecuteChanged += value;
            }
            remove
            {
                if (_useCommandManager)
                    CommandManager.RequerySuggested -= value;
                _canExecuteChanged -= value;
            }
        }

        public virtual bool CanExecute(T parameter)
        {
            return canExecuteMethod == null || canExecuteMethod(parameter);
        }

        public abstract void Execute(T parameter);

        public void RaiseCanExecuteChanged()
        {
            _canExecuteChanged?.Invoke(this, EventArgs.Empty);
        }

        bool ICommand.CanExecute(object parameter)
        {
            return CanExecute(GetGenericParameter(parameter));
        }

        void ICommand.Execute(object parameter)
        {
            Execute(GetGenericParameter(parameter));
        }

        /// <summary>The command parameter as T (converted when it arrives as another type, e.g. a string from XAML).</summary>
        protected static T GetGenericParameter(object parameter)
        {
            if (parameter == null)
                return default;
            if (parameter is T typed)
                return typed;

            var targetType = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
            if (targetType.IsEnum)
                return (T)(parameter is string text ? Enum.Parse(targetType, text) : Enum.ToObject(targetType, parameter));
            return (T)Convert.ChangeType(parameter, targetType);
        }
    }

    public class DelegateCommand<T> : CommandBase<T>
    {
        private readonly Action<T> _executeMethod;

        public DelegateCommand(Action<T> execute)
            : this(execute, null, null)
        {
        }

        public DelegateCommand(Action<T> execute, bool useCommandManager)
            : this(execute, null, useCommandManager)
        {
        }

        // The code names the parameters both executeMethod/canExecuteMethod and execute/canExecute.
        public DelegateCommand(Action<T> execute, Func<T, bool> canExecute)
            : this(execute, canExecute, null)
        {
        }

        public DelegateCommand(Action<T> executeMethod, Func<T, bool> canExecuteMethod, bool? useCommandManager = null)
            : base(useCommandManager)
        {
            _executeMethod = executeMethod ?? throw new ArgumentNullException(nameof(executeMethod));
            this.canExecuteMethod = canExecuteMethod;
        }

        public override void Execute(T parameter)
        {
            if (!CanExecute(parameter))
                return;

            _executeMethod(parameter);
        }
    }

    public class DelegateCommand : DelegateCommand<object>
    {
        public DelegateCommand(Action executeMethod)
            : this(executeMethod, null, null)
        {
        }

        public DelegateCommand(Action executeMethod, bool useCommandManager)
            : this(executeMethod, null, useCommandManager)
        {
        }

        // The code names the parameters both executeMethod/canExecuteMethod and execute/canExecute.
        public DelegateCommand(Action execute, Func<bool> canExecute)
            : this(execute, canExecute, null)
        {
        }

        public DelegateCommand(Action executeMethod, Func<bool> canExecuteMethod, bool? useCommandManager = null)
            : base(
                executeMethod == null ? (Action<object>)null : _ => executeMethod(),
                canExecuteMethod == null ? (Func<object, bool>)null : _ => canExecuteMethod(),
                useCommandManager)
        {
        }

        public void Execute()
        {
            Execute(null);
        }
    }
}
