using System;

namespace DocuBoard.Logging.Util
{
    /// <summary>
    /// Logs an exception to the business-logic logger and gives back the text it logged.
    /// </summary>
    public static class ExceptionHandler
    {
        public static string LogException(Exception exception)
        {
            DocuBoardLogging.DocuBoardBllLogger.Error(exception.Message, exception);
            return exception.Message;
        }
    }
}
