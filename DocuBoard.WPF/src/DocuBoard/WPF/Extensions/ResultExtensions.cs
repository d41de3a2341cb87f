using DocuBoard.Logging;

namespace DocuBoard.WPF.Extensions
{
    public static class ResultExtensions
    {
        /// <summary>Logs a failed result's message and exception under the name of its source.</summary>
        public static void CatchAndLogError(this DocuBoard.Common.Helper.Result result, object source)
        {
            DocuBoardLogging.DocuBoardUiLogger.Error($"[{source}] {result.Message}", result.Exception);
        }

        /// <inheritdoc cref="CatchAndLogError(DocuBoard.Common.Helper.Result, object)"/>
        public static void CatchAndLogError(this Bradefen.Interfaces.BL.Result result, object source)
        {
            DocuBoardLogging.DocuBoardUiLogger.Error($"[{source}] {result.Message}", result.Exception);
        }
    }
}
