/*
 * Wraps an asynchronous delegate as a ribbon command that runs at most one invocation at a time.
 * Execute checks the predicate and the busy flag, sets IsExecuting, starts the task, and clears
 * the flag on the calling thread's dispatcher when the task ends. While the task runs, the
 * IsExecuting setter turns IsEnabled off, so bound ribbon controls are disabled.
 */
using System;
using System.Linq.Expressions;
using System.Threading.Tasks;
using System.Windows.Threading;

namespace DocuBoard.WPF.Abstractions.Ribbon
{
    public class RibbonAsyncCommandViewModel : RibbonCommandViewModel
    {
        private readonly Func<object, Task> _execute = null;
        private readonly Predicate<object> _canExecute = null;

        private bool _isExecuting;

        public RibbonAsyncCommandViewModel(Func<object, Task> execute)
            : this(execute, f => true)
        {
        }

        public RibbonAsyncCommandViewModel(Func<object, Task> execute, Predicate<object> canExecute)
            : base(o => { })
        {
            _execute = execute;
            _canExecute = canExecute;
            IsEnabled = true;
        }

        public override bool CanExecute(object parameter)
        {
            return this._canExecute(parameter);
        }

        public override void Execute(object parameter)
        {
            if (!CanExecute(parameter) || IsExecuting)
                return;

            // This is captured before the task starts because the continuation may run on a pool
            // thread, and the flag must be reset on this thread.
            var dispatcher = Dispatcher.CurrentDispatcher;

            IsExecuting = true;
            _execute(parameter).ContinueWith(x =>
            {
                // ContinueWith without options runs whether the task completed, faulted or was
                // cancelled, so the flag is reset in each of these cases.
                dispatcher.Invoke(() => IsExecuting = false);
            });
        }

        public bool IsExecuting
        {
            get { return _isExecuting; }
            private set
            {
                if (value == _isExecuting) return;
                _isExecuting = value;

                IsEnabled = !_isExecuting;

                NotifyOfPropertyChange(() => IsExecuting);
            }
        }
    }
}
