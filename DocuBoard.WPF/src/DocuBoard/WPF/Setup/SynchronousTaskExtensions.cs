using System.Threading.Tasks;

namespace DocuBoard.WPF.Setup
{
    public static class SynchronousTaskExtensions
    {
        /// <summary>
        /// Blocks until the task ends and gives its result; a failure is thrown as the task's own
        /// exception, not wrapped in an AggregateException.
        /// </summary>
        public static T WaitAndUnwrapException<T>(this Task<T> task)
        {
            return task.GetAwaiter().GetResult();
        }
    }
}
