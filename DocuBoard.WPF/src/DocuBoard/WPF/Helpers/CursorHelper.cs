using System;
using System.Threading.Tasks;
using System.Windows.Input;

namespace DocuBoard.WPF.Helpers
{
    /// <summary>
    /// Shows a cursor over the whole application while an operation runs.
    /// </summary>
    public static class CursorHelper
    {
        /// <summary>
        /// The cursor before the call is set back when the operation ends, also on an exception.
        /// </summary>
        public static async Task<T> OverrideCursorAsync<T>(Cursor cursor, Func<Task<T>> operation)
        {
            var previous = Mouse.OverrideCursor;
            Mouse.OverrideCursor = cursor;
            try
            {
                return await operation();
            }
            finally
            {
                Mouse.OverrideCursor = previous;
            }
        }
    }
}
