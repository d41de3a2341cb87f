/*
 * Event data pairing receipt articles with a byte array. Both are settable, along with a Handled
 * flag for the handler.
 */
using System;
using System.Collections.Generic;

namespace TaldaLia.Bradefen.Controls.PositionGrid.Interfaces
{
    public class ReceiptItemSerializedDataConverterEventArgs : EventArgs
    {
        public IList<IReceiptArticle> ReceiptArticles { get; set; }
        public byte[] SerializedData { get; set; }
        public bool Handled { get; set; }
    }
}
