/*
 * Replaces a diagram shape's geometry with an SVG read from an application resource URI, and
 * leaves the shape unchanged when no resource stream is found.
 */
using DevExpress.Xpf.Diagram;
using System;
using System.Windows;
using Bradefen.Core.Extensions;

namespace DocuBoard.WPF.Views.ServerRack.DiagramControlExtensions
{
    public static class DiagramShapeExtensions
    {
        public static void SetShapeFromUri(this DiagramShape self, Uri uri)
        {
            var resource = Application.GetResourceStream(uri);

            if (resource == null)
            {
                return;
            }

            // A fresh GUID on each call gives every created shape description its own id, even
            // when the same URI is loaded twice.
            var id = Guid.NewGuid().ToString();

            var hibernatedShape = DevExpress.Diagram.Core.ShapeDescription.CreateSvgShape(id, uri.GetName(), resource.Stream);

            self.Shape = hibernatedShape;
        }
    }
}
