// Stand-in for DevExpress.Mvvm.AsyncCommand / AsyncCommand<T> and IAsyncCommand (DevExpress MVVM v22.1): runs the
// asynchronous delegate when canExecute allows it, reports IsExecuting, refuses a second run while one is going
// (unless allowMultipleExecution), and offers cancellation through CancellationTokenSource and CancelCommand.
using System;
using System.ComponentModel;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;

namespace DevExpress.Mvvm
{
    public interface IAsyncCommand : IDelegateCommand
    {
        bool IsExecuting { get; }

        bool ShouldCancel { get; }

        CancellationTokenSource CancellationTokenSource { get; }

        bool IsCancellationRequested { get; }

        ICommand CancelCommand { get; }

        Task ExecuteAsync(object parameter);
    }

    public class AsyncCommand<T> : CommandBase<T>, IAsyncCommand, INotifyPropertyChanged
    {
        private readonly Func<T, Task> _executeMethod;
        private bool _isExecuting;
        private bool _shouldCancel;
        private CancellationTokenSource _cancellationTokenSource;

        public AsyncCommand(Func<T, Task> executeMethod)
            : this(executeMethod, null, false, null)
        {
        }

        public AsyncCommand(Func<T, Task> executeMethod, bool useCommandManager)
            : this(executeMethod, null, false, useCommandManager)
        {
        }

        // The code names the parameters both executeMethod/canExecuteMethod and execute/canExecute.
        public AsyncCommand(Func<T, Task> execute, Func<T, bool> canExecute)
            : this(execute, canExecute, false, null)
        {
        }

        public AsyncCommand(Func<T, Task> executeMethod, Func<T, bool> canExecuteMethod, bool? useCommandManager = null)
            : this(executeMethod, canExecuteMethod, false, useCommandManager)
        {
        }

        public AsyncCommand(Func<T, Task> executeMethod, Func<T, bool> canExecuteMethod, bool allowMultipleExecution, bool? useCommandManager = null)
            : base(useCommandManager)
        {
            _executeMethod = executeMethod ?? throw new ArgumentNullException(nameof(executeMethod));
            this.canExecuteMethod = canExecuteMethod;
            AllowMultipleExecution = allowMultipleExecution;
            CancelCommand = new DelegateCommand(Cancel, () => IsExecuting && !ShouldCancel, false);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        internal bool AllowMultipleExecution { get; }

        public bool IsExecuting
        {
            get => _isExecuting;
            private set
            {
                if (_isExecuting == value)
                    return;
                _isExecuting = value;
                OnPropertyChanged(nameof(IsExecuting));
                RaiseCanExecuteChanged();
                ((IDelegateCommand)CancelCommand).RaiseCanExecuteChanged();
            }
        }

        public bool ShouldCancel
        {
            get => _shouldCancel;
            private set
            {
                if (_shouldCancel == value)
                    return;
                _shouldCancel = value;
                OnPropertyChanged(nameof(ShouldCancel));
                ((IDelegateCommand)CancelCommand).RaiseCanExecuteChanged();
            }
        }

        public CancellationTokenSource CancellationTokenSource
        {
            get => _cancellationTokenSource;
            private set
            {
                _cancellationTokenSource = value;
                OnPropertyChanged(nameof(CancellationTokenSource));
            }
        }

        public bool IsCancellationRequested => CancellationTokenSource != null && CancellationTokenSource.IsCancellationRequested;

        public ICommand CancelCommand { get; }

        public override bool CanExecute(T parameter)
        {
            if (!AllowMultipleExecution && IsExecuting)
                return false;
            return base.CanExecute(parameter);
        }

        public override void Execute(T parameter)
        {
            _ = ExecuteAsync(parameter);
        }

        public async Task ExecuteAsync(T parameter)
        {
            if (!CanExecute(parameter))
                return;

            CancellationTokenSource = new CancellationTokenSource();
            ShouldCancel = false;
            IsExecuting = true;
            try
            {
                await _executeMethod(parameter);
            }
            finally
            {
                IsExecuting = false;
                ShouldCancel = false;
            }
        }

        Task IAsyncCommand.ExecuteAsync(object parameter)
        {
            return ExecuteAsync(GetGenericParameter(parameter));
        }

        /// <summary>Asks the running delegate to stop (through CancellationTokenSource).</summary>
        public void Cancel()
        {
            if (!IsExecuting)
                return;

            ShouldCancel = true;
            CancellationTokenSource?.Cancel();
            OnPropertyChanged(nameof(IsCancellationRequested));
        }

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    public class AsyncCommand : AsyncCommand<object>
    {
        public AsyncCommand(Func<Task> executeMethod)
            : this(executeMethod, null, false, null)
        {
        }

        public AsyncCommand(Func<Task> executeMethod, bool useCommandManager)
            : this(executeMethod, null, false, useCommandManager)
        {
        }

        // The code names the parameters both executeMethod/canExecuteMethod and execute/canExecute.
        public AsyncCommand(Func<Task> execute, Func<bool> canExecute)
            : this(execute, canExecute, false, null)
        {
        }

        public AsyncCommand(Func<Task> executeMethod, Func<bool> canExecuteMethod, bool? useCommandManager = null)
            : this(executeMethod, canExecuteMethod, false, useCommandManager)
        {
        }

        public AsyncCommand(Func<Task> executeMethod, Func<bool> canExecuteMethod, bool allowMultipleExecution, bool? useCommandManager = null)
            : base(
                executeMethod == null ? (Func<object, Task>)null : _ => executeMethod(),
                canExecuteMethod == null ? (Func<object, bool>)null : _ => canExecuteMethod(),
                allowMultipleExecution,
                useCommandManager)
        {
        }

        public void Execute()
        {
            Execute(null);
        }
    }
}
