using System;

namespace Bradefen.Controls.Loading
{
    public static class ViewModelWithLoadingExtensions
    {
        /// <summary>
        /// Shows the loading indicator with the message until the returned scope is disposed;
        /// then the indicator and message are set back to what they were before (so nested scopes
        /// keep the outer one running).
        /// </summary>
        public static IDisposable Loading(this IViewModelWithLoading viewModel, string message = null)
        {
            return new LoadingScope(viewModel, message);
        }

        private sealed class LoadingScope : IDisposable
        {
            private readonly IViewModelWithLoading _viewModel;
            private readonly bool _wasLoading;
            private readonly string _previousMessage;
            private bool _disposed;

            public LoadingScope(IViewModelWithLoading viewModel, string message)
            {
                _viewModel = viewModel ?? throw new ArgumentNullException(nameof(viewModel));
                _wasLoading = viewModel.IsLoading;
                _previousMessage = viewModel.LoadingMessage;
                viewModel.LoadingMessage = message;
                viewModel.IsLoading = true;
            }

            public void Dispose()
            {
                if (_disposed)
                    return;
                _disposed = true;
                _viewModel.IsLoading = _wasLoading;
                _viewModel.LoadingMessage = _previousMessage;
            }
        }
    }
}
