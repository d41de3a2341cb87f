using System;
using System.Collections.Generic;
using DocuBoard.Inventory.Interfaces;

namespace DocuBoard.Tests.Inventory
{
    /// <summary>
    /// Keeps the error lines the inventory code writes, so a test can see that a value was refused.
    /// </summary>
    internal class RecordingInventoryLogger : IInventoryLogger
    {
        public List<string> Errors { get; } = new List<string>();

        public void Debug(string message) { }
        public void Info(string message) { }
        public void Warn(string message) { }
        public void Warn(string message, Exception ex) { }
        public void Error(string message) => Errors.Add(message);
        public void Error(string message, Exception ex) => Errors.Add(message);
        public void Fatal(string message) => Errors.Add(message);
        public void Fatal(string message, Exception ex) => Errors.Add(message);
    }
}
