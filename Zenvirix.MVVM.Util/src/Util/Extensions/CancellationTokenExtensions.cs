using System.Threading;
using System.Threading.Tasks;

namespace Zenvirix.MVVM.Util.Util.Extensions
{
    /// <summary>
    /// Lets a cancellation token take part in Task.WhenAny and Task.WaitAny.
    /// </summary>
    public static class CancellationTokenExtensions
    {
        /// <summary>
        /// Returns a task that completes when the token is cancelled. For a token that can never
        /// be cancelled the task never completes.
        /// </summary>
        /// <param name="token">The token.</param>
        /// <returns>The task.</returns>
        public static Task AsTask(this CancellationToken token)
        {
            var completionSource = new TaskCompletionSource<bool>();
            if (token.IsCancellationRequested)
            {
                completionSource.SetResult(true);
                return completionSource.Task;
            }

            token.Register(() => completionSource.TrySetResult(true));
            return completionSource.Task;
        }
    }
}
