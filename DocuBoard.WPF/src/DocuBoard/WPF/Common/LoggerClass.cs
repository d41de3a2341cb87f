using System.Diagnostics;

namespace DocuBoard.WPF.Common
{
    /// <summary>
    /// Gives the log entries of unhandled exceptions the place they were caught at.
    /// </summary>
    public static class LoggerClass
    {
        /// <summary>
        /// The stack trace of the caller, without this method's own frame.
        /// </summary>
        public static string DocuBoardUiLoggerStackTrace()
        {
            return new StackTrace(1, true).ToString();
        }
    }
}
