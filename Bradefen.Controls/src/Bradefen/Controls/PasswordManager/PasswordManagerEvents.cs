/*
 * Static event hub: a caller passes an item id to FireLogWritten, and every LogWritten subscriber
 * receives it with a null sender. Handlers are held statically until they are removed.
 */
namespace Bradefen.Controls.PasswordManager
{
    using System;

    internal class PasswordManagerEvents
    {
        public static event EventHandler<LogWrittenEventArgs> LogWritten;

        public static void FireLogWritten(LogWrittenEventArgs data)
        {
            // Does nothing when there are no subscribers.
            LogWritten?.Invoke(null, data);
        }
    }

    public class LogWrittenEventArgs : EventArgs
    {
        #region Public Constructors

        public LogWrittenEventArgs(int itemI3D)
        {
            ItemI3D = itemI3D;
        }

        #endregion Public Constructors

        #region Public Properties

        public int ItemI3D { get; }

        #endregion Public Properties
    }
}
