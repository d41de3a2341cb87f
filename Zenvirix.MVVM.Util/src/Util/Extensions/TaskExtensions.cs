using System;
using System.Threading.Tasks;

namespace Zenvirix.MVVM.Util.Util.Extensions
{
    /// <summary>
    /// Defines an object hierarchy to validate task operations.
    /// </summary>
    public static class TaskExtensions
    {
        /// <summary>
        /// create an async task with timeout
        /// </summary>
        /// <param name="task">the action to perform.</param>
        /// <param name="timeout">the optional timeout.</param>
        /// <returns></returns>
        public static async Task<bool> WaitWithTimeout(this Task task, TimeSpan? timeout)
        {
            // With no timeout the wait is unbounded, and any exception from the task is rethrown.
            if (timeout == null)
            {
                await task;
                return true;
            }
            // On timeout this returns false, but the task is not cancelled and keeps running. A
            // task that faults before the delay returns true without rethrowing.
            var completedTask = await Task.WhenAny(task, Task.Delay(timeout.Value));
            return task == completedTask;
        }

        /// <summary>
        /// Returns a completed task based on the provided value.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="value"></param>
        /// <returns></returns>
        public static Task<T> CompletedTask<T>(this T value)
        {
            var tcs = new TaskCompletionSource<T>();
            tcs.SetResult(value);
            return tcs.Task;
        }
    }
}
