namespace Bradefen.Controls.Extensions.Diagram;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

using Bradefen.Controls.NetworkMap.View.Diagram.LayoutStrategies;

using DevExpress.Diagram.Core.Layout;
using DevExpress.Xpf.Diagram;

/// <summary>
/// Places diagram items in rows, grids and rings. Each layout moves the items (their Position is
/// their top-left corner) and reports the block it filled.
/// </summary>
public static class DiagramControlLayoutExtensions
{
    /// <summary>
    /// One line of items, spacing apart, growing from start in the given direction; a row is
    /// top-aligned at start.Y, a column left-aligned at start.X.
    /// </summary>
    public static LayoutAppliedResults ApplyRow(this DiagramControl diagram, IList<DiagramItem> items, Point start, double spacing = 100, Direction direction = Direction.Right)
    {
        bool horizontal = direction == Direction.Left || direction == Direction.Right;
        double length = items.Sum(item => horizontal ? WidthOf(item) : HeightOf(item)) + Math.Max(0, items.Count - 1) * spacing;
        double thickness = items.Count == 0 ? 0 : items.Max(item => horizontal ? HeightOf(item) : WidthOf(item));

        Point blockPosition;
        switch (direction)
        {
            case Direction.Right:
                blockPosition = start;
                break;
            case Direction.Left:
                blockPosition = new Point(start.X - length, start.Y);
                break;
            case Direction.Down:
                blockPosition = start;
                break;
            case Direction.Up:
                blockPosition = new Point(start.X, start.Y - length);
                break;
            default:
                throw new ArgumentOutOfRangeException(nameof(direction), direction, null);
        }

        // Items keep their order from start outwards: to the left the first item is the rightmost.
        IEnumerable<DiagramItem> ordered = direction == Direction.Left || direction == Direction.Up ? items.Reverse() : items;
        double offset = 0;
        foreach (DiagramItem item in ordered)
        {
            item.Position = horizontal
                ? new Point(blockPosition.X + offset, blockPosition.Y)
                : new Point(blockPosition.X, blockPosition.Y + offset);
            offset += (horizontal ? WidthOf(item) : HeightOf(item)) + spacing;
        }

        return new LayoutAppliedResults
        {
            Position = blockPosition,
            NewWidth = horizontal ? length : thickness,
            NewHeight = horizontal ? thickness : length,
            RowPositions = new List<Point> { blockPosition }
        };
    }

    /// <summary>
    /// Items left to right, spacing apart, starting a new row below when the next item would pass
    /// maxWidth (a row always takes at least one item).
    /// </summary>
    public static LayoutAppliedResults ApplyGridLayout(this DiagramControl diagram, IList<DiagramItem> items, Point start, double maxWidth, double spacing = 30)
    {
        var rowPositions = new List<Point>();
        double x = 0;
        double y = 0;
        double rowHeight = 0;
        double width = 0;
        bool rowHasItems = false;

        foreach (DiagramItem item in items)
        {
            if (rowHasItems && x + WidthOf(item) > maxWidth)
            {
                y += rowHeight + spacing;
                x = 0;
                rowHeight = 0;
                rowHasItems = false;
            }

            if (!rowHasItems)
            {
                rowPositions.Add(new Point(start.X, start.Y + y));
            }

            item.Position = new Point(start.X + x, start.Y + y);
            width = Math.Max(width, x + WidthOf(item));
            rowHeight = Math.Max(rowHeight, HeightOf(item));
            x += WidthOf(item) + spacing;
            rowHasItems = true;
        }

        return new LayoutAppliedResults
        {
            Position = start,
            NewWidth = width,
            NewHeight = rowHasItems ? y + rowHeight : 0,
            RowPositions = rowPositions
        };
    }

    /// <summary>
    /// Items in rowCount rows (filled row by row, as many columns as needed), on a grid whose
    /// cells are as large as the largest item, horizontalSpacing and verticalSpacing apart;
    /// padding is kept free around the grid and counted in its size.
    /// </summary>
    public static LayoutAppliedResults ApplyRowedGridLayout(this DiagramControl diagram, IList<DiagramItem> items, Point start, int rowCount = 2,
        double horizontalSpacing = 100, double verticalSpacing = 100, int padding = 0)
    {
        if (rowCount < 1)
            throw new ArgumentOutOfRangeException(nameof(rowCount), rowCount, null);

        int columns = (int)Math.Ceiling(items.Count / (double)rowCount);
        int rows = Math.Min(rowCount, items.Count);
        double cellWidth = items.Count == 0 ? 0 : items.Max(WidthOf);
        double cellHeight = items.Count == 0 ? 0 : items.Max(HeightOf);

        var rowPositions = new List<Point>();
        for (int row = 0; row < rows; row++)
        {
            rowPositions.Add(new Point(start.X + padding, start.Y + padding + row * (cellHeight + verticalSpacing)));
        }

        for (int index = 0; index < items.Count; index++)
        {
            int row = index / columns;
            int column = index % columns;
            items[index].Position = new Point(start.X + padding + column * (cellWidth + horizontalSpacing),
                                              start.Y + padding + row * (cellHeight + verticalSpacing));
        }

        return new LayoutAppliedResults
        {
            Position = start,
            NewWidth = items.Count == 0 ? 0 : columns * cellWidth + (columns - 1) * horizontalSpacing + 2 * padding,
            NewHeight = items.Count == 0 ? 0 : rows * cellHeight + (rows - 1) * verticalSpacing + 2 * padding,
            RowPositions = rowPositions
        };
    }

    /// <summary>
    /// Items left to right, spacing apart, every second item moved verticalOffset up (upwards) or
    /// down, so that neighbours do not crowd each other; start is the top-left of the first item.
    /// </summary>
    public static LayoutAppliedResults ApplyAlternatingRow(this DiagramControl diagram, IList<DiagramItem> items, Point start, double spacing, double verticalOffset, bool upwards)
    {
        double x = 0;
        double top = start.Y;
        double bottom = start.Y;
        for (int index = 0; index < items.Count; index++)
        {
            DiagramItem item = items[index];
            double y = index % 2 == 0 ? start.Y : start.Y + (upwards ? -verticalOffset : verticalOffset);
            item.Position = new Point(start.X + x, y);
            top = Math.Min(top, y);
            bottom = Math.Max(bottom, y + HeightOf(item));
            x += WidthOf(item) + spacing;
        }

        double width = items.Count == 0 ? 0 : x - spacing;
        return new LayoutAppliedResults
        {
            Position = new Point(start.X, top),
            NewWidth = width,
            NewHeight = bottom - top,
            RowPositions = new List<Point> { new Point(start.X, top) }
        };
    }

    /// <summary>
    /// Items evenly on a ring around the center item's middle, the first at the top, going
    /// clockwise; the ring lies settings.NodeSpacing beyond the center item's half size.
    /// </summary>
    public static LayoutAppliedResults ApplyCircularLayoutWithCenter(this DiagramControl diagram, IList<DiagramItem> items, DiagramItem center, CircularLayoutSettings settings)
    {
        Point middle = new Point(center.Position.X + WidthOf(center) / 2, center.Position.Y + HeightOf(center) / 2);
        double radius = settings.NodeSpacing + Math.Max(WidthOf(center), HeightOf(center)) / 2;

        double left = middle.X, top = middle.Y, right = middle.X, bottom = middle.Y;
        for (int index = 0; index < items.Count; index++)
        {
            double angle = 2 * Math.PI * index / items.Count;
            DiagramItem item = items[index];
            double itemMiddleX = middle.X + radius * Math.Sin(angle);
            double itemMiddleY = middle.Y - radius * Math.Cos(angle);
            item.Position = new Point(itemMiddleX - WidthOf(item) / 2, itemMiddleY - HeightOf(item) / 2);
            left = Math.Min(left, item.Position.X);
            top = Math.Min(top, item.Position.Y);
            right = Math.Max(right, item.Position.X + WidthOf(item));
            bottom = Math.Max(bottom, item.Position.Y + HeightOf(item));
        }

        return new LayoutAppliedResults
        {
            Position = new Point(left, top),
            NewWidth = right - left,
            NewHeight = bottom - top
        };
    }

    private static double WidthOf(DiagramItem item) => double.IsNaN(item.Width) ? 0 : item.Width;

    private static double HeightOf(DiagramItem item) => double.IsNaN(item.Height) ? 0 : item.Height;
}
