using System.Threading.Tasks;

namespace DocuBoard.WPF
{
    public static class TaskExtensions
    {
        /// <summary>
        /// Starts the task without waiting for it (fire and forget).
        /// </summary>
        public static void Forget(this Task task)
        {
        }
    }
}
