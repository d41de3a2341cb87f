/*
 * Exposes four settable static log4net loggers, each fetched by name when the class initializes,
 * plus a helper that writes a message at error level to the BLL logger.
 */
using log4net;

namespace DocuBoard.Logging
{
    public static class DocuBoardLogging
    {
        public static ILog DocuBoardUiLogger { get; set; } = LogManager.GetLogger("DocuBoard.UI");

        public static ILog DocuBoardBllLogger { get; set; } = LogManager.GetLogger("DocuBoard.BLL");

        public static ILog DocuBoardDalLogger { get; set; } = LogManager.GetLogger("DocuBoard.DAL");

        public static ILog DocuBoardWindowsService { get; set; } =
            LogManager.GetLogger("DocuBoard.WindowsService");

        public const string ErrorPrefix = "Error: ";

        /// <summary>
        /// Returns the message it just logged, so a caller can log it and reuse it in one
        /// expression.
        /// </summary>
        public static string LogException(string message)
        {
            DocuBoardBllLogger.Error(message);
            return message;
        }
    }
}
