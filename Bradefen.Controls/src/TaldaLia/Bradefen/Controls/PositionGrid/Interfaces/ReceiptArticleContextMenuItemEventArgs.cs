using System;
using System.Collections.Generic;

namespace TaldaLia.Bradefen.Controls.PositionGrid.Interfaces
{
    /// <summary>
    /// Arguments of the context menu event.
    /// </summary>
    public class ReceiptArticleContextMenuItemEventArgs : EventArgs
    {
        /// <summary>
        /// Both values are stored as given, and the private setters keep them fixed after
        /// construction. The tag identifies which menu item was chosen.
        /// </summary>
        public ReceiptArticleContextMenuItemEventArgs(IList<IReceiptArticle> selectedArticles, object tag)
        {
            SelectedArticles = selectedArticles;
            Tag = tag;
        }

        /// <summary>
        /// Gets the selected articles.
        /// </summary>
        public IList<IReceiptArticle> SelectedArticles { get; private set; }

        /// <summary>
        /// Gets the context menu tag.
        /// </summary>
        public object Tag { get; private set; }
    }
}
