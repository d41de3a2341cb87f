/*
 * Loads an SVG resource into a diagram shape and places a shape among the items it is connected
 * to. SetShapeFromUri reads the stream from the application resources, sets the shape and four
 * edge-midpoint connection points, and can also resize it. SetPositionByConnections moves the
 * shape to the middle of its neighbors' positions. It can then step the shape right until no other
 * shape overlaps it.
 */
namespace Bradefen.Controls.Extensions.Diagram;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Resources;

using Bradefen.Core.Extensions;

using DevExpress.Diagram.Core;
using DevExpress.Xpf.Diagram;

public static class DiagramShapeExtensions
{
    public static System.Drawing.Rectangle ToRectangle(this DiagramShape self)
    {
        return new System.Drawing.Rectangle(
            Convert.ToInt32(self.Position.X),
            Convert.ToInt32(self.Position.Y),
            Convert.ToInt32(self.Width),
            Convert.ToInt32(self.Height)
        );
    }

    public static void SetShapeFromUri(this DiagramShape self, Uri uri, bool adjustSize = false, double scalingFactor = 1)
    {
        StreamResourceInfo resourceinfo = Application.GetResourceStream(uri);

        // If the URI names no resource, the shape is left unchanged.
        if (resourceinfo == null)
        {
            return;
        }

        // Each call uses a fresh GUID as the shape id.
        string guid = Guid.NewGuid().ToString();

        var shape = ShapeDescription.CreateSvgShape(guid, uri.GetName(), resourceinfo.Stream, false);

        self.Shape = shape;

        // The points are relative to the shape's bounds: top center, bottom center, left center
        // and right center.
        self.ConnectionPoints = new DiagramPointCollection(
            new System.Collections.Generic.List<System.Windows.Point>() {
                    new System.Windows.Point(0.5,0),
                    new System.Windows.Point(0.5,1),
                    new System.Windows.Point(0,0.5),
                    new System.Windows.Point(1,0.5)
            });

        if (!adjustSize)
        {
            return;
        }

        // Uses the SVG's default size times scalingFactor: a default size of 40x20 with a factor
        // of 2 gives 80x40.
        self.Width = shape.DefaultSize.Width * scalingFactor;
        self.Height = shape.DefaultSize.Height * scalingFactor;
    }

    public static void SetPositionByConnections(this DiagramShape self, bool moveIfIntersectsWithAnotherItem)
    {
        List<DiagramConnector> connectors = [];

        connectors.AddRange(self.OutgoingConnectors.Cast<DiagramConnector>());
        connectors.AddRange(self.IncomingConnectors.Cast<DiagramConnector>());

        List<Point> otherItemPositions = [];

        // For each connector, the end that is not this shape is taken. A connector whose begin is
        // this shape adds its end's position.
        foreach (DiagramConnector connector in connectors)
        {
            if (connector.BeginItem == self)
            {
                otherItemPositions.Add(connector.EndItem.Position);
            }
            else
            {
                otherItemPositions.Add(connector.BeginItem.Position);
            }
        }

        if (!otherItemPositions.Any())
        {
            return;
        }

        // Takes the middle of the smallest and largest top-left coordinates, so neighbors at X 0
        // and 200 give X 100. newYPos holds the X value and newXPos holds the Y value, and they
        // are passed to Point in that order.
        var newYPos = (otherItemPositions.Max(f => f.X) + otherItemPositions.Min(f => f.X)) / 2;
        var newXPos = (otherItemPositions.Max(f => f.Y) + otherItemPositions.Min(f => f.Y)) / 2;

        self.Position = new Point(newYPos, newXPos);

        if (!moveIfIntersectsWithAnotherItem)
        {
            return;
        }

        DiagramControl diagram = self.GetDiagram();

        // Each pass checks every other shape against this shape's rounded rectangle. On any
        // overlap it moves the shape 100 units right and checks again, until no shape overlaps.
        while (true)
        {
            DiagramShape otherShapeIntersecting = diagram.Items.Where(f => self != f)
                .Where(f => f is DiagramShape)
                .Cast<DiagramShape>()
                .FirstOrDefault(f => f.IntersectsWith(self));

            if (otherShapeIntersecting == null)
            {
                break;
            }

            self.Position += new Vector(100, 0);
        }
    }
}
