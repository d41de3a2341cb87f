using System;
using System.Threading.Tasks;

namespace DocuBoard.Common.Helper
{
    public static class FunctionExtensions
    {
        /// <summary>
        /// Runs <paramref name="action"/> and waits at most <paramref name="timeout"/> for it; throws a
        /// TimeoutException with <paramref name="timeoutMessage"/> when it takes longer, and rethrows
        /// what the action throws.
        /// </summary>
        public static void RunWithTimeout(Action action, TimeSpan timeout, string timeoutMessage)
        {
            var task = Task.Run(action);
            if (Task.WhenAny(task, Task.Delay(timeout)).GetAwaiter().GetResult() != task)
            {
                throw new TimeoutException(timeoutMessage);
            }

            task.GetAwaiter().GetResult();
        }
    }
}
