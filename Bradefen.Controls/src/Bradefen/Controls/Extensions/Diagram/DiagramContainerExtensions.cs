/*
 * Resizes and moves a diagram container to the bounding box of the given items plus padding on
 * each side; an empty list leaves the container untouched.
 */
using System.Collections.Generic;
using System.Linq;
using DevExpress.Xpf.Diagram;
using Bradefen.Core.Extensions;

namespace Bradefen.Controls.Extensions.Diagram
{
    using Point = System.Windows.Point;

    public static class DiagramContainerExtensions
    {
        public static void SetSizeAndPositionToItems(this DiagramContainer self, IList<DiagramItem> items, int padding = 30)
        {
            if (items.IsEmpty())
            {
                return;
            }

            // Example: items spanning X 100 to 300 with padding 30 give width 200 + 60 = 260, and
            // the position below puts the left edge at 70.
            self.Width = items.Max(f => f.Position.X + f.Width) - items.Min(f => f.Position.X) + (padding * 2);
            self.Height = items.Max(f => f.Position.Y + f.Height) - items.Min(f => f.Position.Y) + (padding * 2);

            self.Position = new Point(items.Min(f => f.Position.X) - padding, items.Min(f => f.Position.Y) - padding);
        }
    }
}
