using System;

namespace Bradefen.Controls.NetworkMap.View.Diagram.Events
{
    /// <summary>
    /// Events for NetworkMapView
    /// </summary>
    public class NetworkMapItemSelectedEventArgs : EventArgs
    {
        /// <summary>
        /// Selected item
        /// </summary>
        public NetworkMapDiagramItemViewModel NewItem { get; set; }
    }
}
