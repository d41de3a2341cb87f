using System;

namespace DocuBoard.Inventory.Interfaces
{
    /// <summary>
    /// Log sink of the inventory module; the host program routes it to its own logger.
    /// </summary>
    public interface IInventoryLogger
    {
        void Debug(string message);

        void Info(string message);

        void Warn(string message);

        void Warn(string message, Exception ex);

        void Error(string message);

        void Error(string message, Exception ex);

        void Fatal(string message);

        void Fatal(string message, Exception ex);
    }
}
