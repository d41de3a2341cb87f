/*
 * Forwards the inventory module's log calls to the static business-layer logger, so inventory
 * messages reach the same logger as other business-layer code. Each method passes its message, and
 * any exception, unchanged to the same-named level.
 */
using DocuBoard.Inventory.Interfaces;
using DocuBoard.Logging;
using System;

namespace DocuBoard.BL.InventoryServices
{
    /// <summary>
    /// Holds no state, so every instance writes through the one static logger.
    /// </summary>
    public class InventoryLogger : IInventoryLogger
    {
        public void Debug(string message)
        {
            DocuBoardLogging.DocuBoardBllLogger.Debug(message);
        }

        public void Info(string message)
        {
            DocuBoardLogging.DocuBoardBllLogger.Info(message);
        }

        public void Warn(string message)
        {
            DocuBoardLogging.DocuBoardBllLogger.Warn(message);
        }

        /// <summary>
        /// The exception goes in as its own argument, not merged into the message text.
        /// </summary>
        public void Warn(string message, Exception ex)
        {
            DocuBoardLogging.DocuBoardBllLogger.Warn(message, ex);
        }

        public void Error(string message)
        {
            DocuBoardLogging.DocuBoardBllLogger.Error(message);
        }

        public void Error(string message, Exception ex)
        {
            DocuBoardLogging.DocuBoardBllLogger.Error(message, ex);
        }

        public void Fatal(string message)
        {
            DocuBoardLogging.DocuBoardBllLogger.Fatal(message);
        }

        public void Fatal(string message, Exception ex)
        {
            DocuBoardLogging.DocuBoardBllLogger.Fatal(message, ex);
        }
    }
}
