/*
 * Event arguments that carry the list of diagram item view models selected together.
 */
using System;
using System.Collections.Generic;

namespace Bradefen.Controls.NetworkMap.View.Diagram.Events
{
    public class NetworkMapItemsSelectedEventArgs : EventArgs
    {
        /// <summary>
        /// selected items
        /// </summary>
        public IList<NetworkMapDiagramItemViewModel> NewItems { get; set; }

    }
}
