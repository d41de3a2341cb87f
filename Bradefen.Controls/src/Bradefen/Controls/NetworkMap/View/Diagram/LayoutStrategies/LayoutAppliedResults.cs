using System.Collections.Generic;
using System.Windows;

namespace Bradefen.Controls.NetworkMap.View.Diagram.LayoutStrategies
{
    /// <summary>
    /// What a layout did: the top-left corner of the block it laid out, the block's width and
    /// height, and (for layouts made of several rows) where each row starts.
    /// </summary>
    public class LayoutAppliedResults
    {
        public Point Position { get; set; }

        public double NewWidth { get; set; }

        public double NewHeight { get; set; }

        public List<Point> RowPositions { get; set; } = new List<Point>();
    }
}
