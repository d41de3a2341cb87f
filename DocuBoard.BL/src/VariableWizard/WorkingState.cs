using Caliburn.Micro;
using System;
using System.Collections.ObjectModel;
using System.Threading;
using System.Threading.Tasks;

namespace DocuBoard.BL.VariableWizard
{
    /// <summary>
    /// Whether a wizard page is busy, with its message and progress, and the work it runs. Only one
    /// piece of work runs at a time: starting new work cancels the running one.
    /// </summary>
    public class WorkingState : BaseWorkingStateNotifiy
    {
        private bool _isWorking;
        private string _isWorkingMessage;
        private CancellationTokenSource _cancellationTokenSource;

        public bool IsWorking
        {
            get => _isWorking;
            set
            {
                if (_isWorking == value)
                {
                    return;
                }

                _isWorking = value;
                NotifyOfPropertyChange(() => IsWorking);
                IsWorkingChanged?.Invoke(this, value);
            }
        }

        public string IsWorkingMessage
        {
            get => _isWorkingMessage;
            set
            {
                _isWorkingMessage = value;
                NotifyOfPropertyChange(() => IsWorkingMessage);
            }
        }

        /// <summary>
        /// The errors the page's work ran into, for the page to show.
        /// </summary>
        public ObservableCollection<string> Errors { get; } = new();

        /// <summary>
        /// Raised with the new value whenever IsWorking changes.
        /// </summary>
        public event EventHandler<bool> IsWorkingChanged;

        /// <summary>
        /// Runs the work while IsWorking is set. The work gets a token that CancelWork cancels and
        /// a progress that sets the message and the percentage. A cancelled run ends quietly.
        /// </summary>
        public async Task DoWork(Func<CancellationToken, IProgress<Tuple<string, int>>, Task> work)
        {
            CancelWork();
            var cancellationTokenSource = new CancellationTokenSource();
            _cancellationTokenSource = cancellationTokenSource;
            Errors.Clear();
            ProgressStateInPercent = 0;
            IsWorking = true;

            try
            {
                await work(cancellationTokenSource.Token, UpdateWorkingStateFromIResult());
            }
            catch (OperationCanceledException) when (cancellationTokenSource.IsCancellationRequested)
            {
            }
            finally
            {
                // Only the work that is still the current one ends the working state.
                if (_cancellationTokenSource == cancellationTokenSource)
                {
                    _cancellationTokenSource = null;
                    IsWorking = false;
                }

                cancellationTokenSource.Dispose();
            }
        }

        /// <summary>
        /// Cancels the running work, if any.
        /// </summary>
        public void CancelWork()
        {
            try
            {
                _cancellationTokenSource?.Cancel();
            }
            catch (ObjectDisposedException)
            {
            }
        }

        public IProgress<Tuple<string, int>> UpdateWorkingStateFromIResult()
        {
            return new DirectProgress<Tuple<string, int>>(x =>
            {
                IsWorkingMessage = x.Item1;
                ProgressStateInPercent = x.Item2;
            });
        }

        public IProgress<string> UpdateWorkingMessageFromIResult()
        {
            return new DirectProgress<string>(x => IsWorkingMessage = x);
        }

        private sealed class DirectProgress<T> : IProgress<T>
        {
            private readonly Action<T> _handler;

            public DirectProgress(Action<T> handler)
            {
                _handler = handler;
            }

            public void Report(T value)
            {
                _handler(value);
            }
        }
    }
}
