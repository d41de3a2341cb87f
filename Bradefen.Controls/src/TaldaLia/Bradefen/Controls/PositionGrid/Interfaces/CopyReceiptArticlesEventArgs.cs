/*
 * Event data for copying receipt articles: DataToCopy holds the input, while CopyedData and
 * Handled are left for the handler to fill in.
 */
using System;
using System.Collections.Generic;

namespace TaldaLia.Bradefen.Controls.PositionGrid.Interfaces
{
    public class CopyReceiptArticlesEventArgs : EventArgs
    {
        public IList<IReceiptArticle> DataToCopy { get; set; }
        public IList<IReceiptArticle> CopyedData { get; set; }
        public bool Handled { get; set; }
    }
}
