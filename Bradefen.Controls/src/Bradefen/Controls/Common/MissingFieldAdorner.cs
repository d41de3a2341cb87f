using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;
using Bradefen.Core.Utils;

namespace Bradefen.Controls.Common;

public class MissingFieldAdorner : Adorner
{
    public MissingFieldAdorner(UIElement adornedElement)
        : base(adornedElement)
    {
        IsHitTestVisible = false;
    }

    /// <summary>
    /// Draws a 1-pixel red outline with a transparent fill over the adorned element's desired size,
    /// marking it as a missing field.
    /// </summary>
    protected override void OnRender(DrawingContext drawingContext)
    {
        var fill = Brushes.Transparent;
        var border = new Pen(Brushes.Red, 1);
        var bounds = new Rect(new Point(0, 0), DesiredSize);

        drawingContext.DrawRectangle(fill, border, bounds);
        base.OnRender(drawingContext);
    }

    /// <summary>
    /// Returns a handle whose Dispose removes the adorner. A null element, or an element with no
    /// adorner layer, gets a handle that does nothing, so callers can always dispose the result.
    /// </summary>
    public static IDisposable AttachTo(UIElement element)
    {
        if (element == null)
        {
            return new DisposableAction(() => { });
        }

        var adorner = new MissingFieldAdorner(element);
        var adornerLayer = AdornerLayer.GetAdornerLayer(element);
        if (adornerLayer == null)
        {
            return new DisposableAction(() => { });
        }

        adornerLayer.Add(adorner);

        return new DisposableAction(() => adornerLayer.Remove(adorner));
    }

    public static void AttachTemporaryTo(UIElement element)
    {
        AttachTemporaryTo(element, TimeSpan.FromSeconds(10));
    }

    /// <summary>
    /// The outline stays until the delay ends and the using block removes it, for example 10
    /// seconds when the overload without a duration is used. Being async void, the call returns at
    /// once and cannot be awaited.
    /// </summary>
    public static async void AttachTemporaryTo(UIElement element, TimeSpan duration)
    {
        using (AttachTo(element))
        {
            await Task.Delay(duration);
        }
    }
}
