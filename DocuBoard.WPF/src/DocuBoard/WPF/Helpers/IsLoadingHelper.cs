using System;

namespace DocuBoard.WPF.Helpers
{
    /// <summary>
    /// Marks a view model as loading for the span of a using block.
    /// </summary>
    public static class IsLoadingHelper
    {
        /// <summary>
        /// Calls setIsLoading with true now and with false when the returned object is disposed.
        /// </summary>
        public static IDisposable Set(Action<bool> setIsLoading)
        {
            setIsLoading(true);
            return new ResetOnDispose(setIsLoading);
        }

        private sealed class ResetOnDispose : IDisposable
        {
            private Action<bool> _setIsLoading;

            public ResetOnDispose(Action<bool> setIsLoading)
            {
                _setIsLoading = setIsLoading;
            }

            public void Dispose()
            {
                _setIsLoading?.Invoke(false);
                _setIsLoading = null;
            }
        }
    }
}
