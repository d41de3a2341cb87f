/*
 * A white, clipped canvas that records freehand mouse strokes as signature lines and publishes the
 * drawing as PNG bytes through the Signature dependency property. A mouse down stores the start
 * point, and each move with the left button held adds a black Line from the last point to the
 * cursor. The drawing is then rendered again and re-encoded on every segment and on every clear.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using DevExpress.Xpf.Core;
using Bradefen.Core.IO;
using System;
using System.Windows.Shapes;
using System.Windows.Media.Imaging;

namespace Bradefen.Controls.Common;

public class PaintSurface : Canvas
{
    public static readonly DependencyProperty SignatureProperty = DependencyProperty.Register(nameof(Signature), typeof(byte[]),
        typeof(PaintSurface), new FrameworkPropertyMetadata((byte[])null));

    /// <summary>
    /// Last recorded pointer position; each new segment starts here.
    /// </summary>
    private Point _currentPoint;

    public PaintSurface()
    {
        Background = new SolidColorBrush(Colors.White);

        FrameworkElementHelper.SetIsClipped(this, true);
    }

    public byte[] Signature
    {
        get => (byte[])GetValue(SignatureProperty);
        set => SetValue(SignatureProperty, value);
    }

    protected override void OnMouseDown(MouseButtonEventArgs e)
    {
        base.OnMouseDown(e);
        // Any pressed button resets the start point, but lines are drawn only while the left
        // button is held.
        if (e.ButtonState == MouseButtonState.Pressed)
        {
            _currentPoint = e.GetPosition(this);
        }
    }

    protected override void OnMouseMove(MouseEventArgs e)
    {
        base.OnMouseMove(e);

        if (e.LeftButton != MouseButtonState.Pressed)
        {
            return;
        }

        var line = new Line
        {
            Stroke = new SolidColorBrush(Colors.Black),
            X1 = _currentPoint.X,
            Y1 = _currentPoint.Y,
            X2 = e.GetPosition(this).X,
            Y2 = e.GetPosition(this).Y
        };

        // The end of this segment becomes the start of the next one, so the segments join into one
        // continuous stroke.
        _currentPoint = e.GetPosition(this);

        Children.Add(line);
        UpdateSignature();
    }

    public void ClearSignature()
    {
        Children.Clear();
        // With no children, CreateSignature returns null, so clearing also sets Signature to null.
        UpdateSignature();
    }

    private void UpdateSignature()
    {
        Signature = CreateSignature();
    }

    private byte[] CreateSignature()
    {
        try
        {
            if (Children.Count > 0)
            {
                // Layout is forced and the canvas is measured and arranged at its actual size, so
                // that the render below captures the current lines.
                UpdateLayout();

                var size = new Size(ActualWidth, ActualHeight);
                Measure(size);
                Arrange(new Rect(size));

                // Size is truncated to whole pixels at 96 DPI; for example, a canvas of 300.6 ×
                // 120.4 gives a 300 × 120 bitmap.
                var rtb = new RenderTargetBitmap(
                    (int)size.Width,
                    (int)size.Height,
                    96, 96,
                    PixelFormats.Pbgra32);

                rtb.Render(this);

                using (var signatureStream = new TempFileStream())
                {
                    var encoder = new PngBitmapEncoder();
                    encoder.Frames.Add(BitmapFrame.Create(rtb));
                    encoder.Save(signatureStream);

                    return signatureStream.ToArray();
                }
            }
        }
        catch (Exception)
        {
            // Any failure while rendering or encoding yields a null signature instead of an
            // exception.
            return null;
        }

        return null;
    }
}
