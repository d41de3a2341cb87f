/*
 * Turns diagram items into integer rectangles built from their position and size, and uses them
 * for overlap tests, center points and placement. Every IntersectsWith overload goes through
 * ToRectangle, and SetSizeAndPosition writes a rectangle back to an item.
 */
namespace Bradefen.Controls.Extensions.Diagram;

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows;

using DevExpress.Xpf.Diagram;

using Point = System.Windows.Point;

public static class DiagramItemExtensions
{
    /// <summary>
    /// Convert.ToInt32 rounds to the nearest integer, with ties going to even, so 10.5 becomes 10
    /// and 11.5 becomes 12. The overlap tests see these rounded values.
    /// </summary>
    public static Rectangle ToRectangle(this DiagramItem self)
    {
        return new Rectangle(
            Convert.ToInt32(self.Position.X),
            Convert.ToInt32(self.Position.Y),
            Convert.ToInt32(self.Width),
            Convert.ToInt32(self.Height)
        );
    }

    public static bool IntersectsWith(this DiagramItem self, Rectangle rectangle)
    {
        return self.ToRectangle().IntersectsWith(rectangle);
    }

    public static bool IntersectsWith(this DiagramItem self, DiagramShape shape)
    {
        return self.IntersectsWith(shape.ToRectangle());
    }

    /// <summary>
    /// Only the shapes in the list are tested and other item kinds are skipped. An empty list gives
    /// false.
    /// </summary>
    public static bool IntersectsWithAny(this DiagramItem self, IEnumerable<DiagramItem> items)
    {
        foreach (DiagramShape shape in items.Where(f => f is DiagramShape).Cast<DiagramShape>())
        {
            if (self.IntersectsWith(shape))
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Uses the unrounded double values: position (10, 20) with size 30x40 gives (25, 40).
    /// </summary>
    public static Point GetCenter(this DiagramItem self)
    {
        return new Point
        {
            X = self.Position.X + self.Width / 2,
            Y = self.Position.Y + self.Height / 2
        };
    }

    public static void SetSizeAndPosition(this DiagramItem self, Rectangle rectangle)
    {
        self.Position = new Point
        {
            X = rectangle.X,
            Y = rectangle.Y
        };
        self.Width = rectangle.Width;
        self.Height = rectangle.Height;
    }
}
