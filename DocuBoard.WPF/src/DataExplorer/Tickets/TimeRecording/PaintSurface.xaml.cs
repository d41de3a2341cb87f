/*
 * Provides a white WPF canvas that records freehand strokes drawn with the left mouse button and
 * keeps a PNG image of them in the bindable Signature property. Mouse down sets the stroke start
 * point; each move with the left button held adds a black line segment from that point and
 * re-encodes the canvas; ClearSignature removes all strokes. Signature becomes null when the
 * canvas is empty or rendering fails.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Shapes;

namespace DocuBoard.WPF.Views.DataExplorer.Tickets.TimeRecording
{
    public class PaintSurface : Canvas
    {
        /// <summary>
        /// The metadata has no change callback, so setting Signature from outside does not alter
        /// the drawn strokes.
        /// </summary>
        public static readonly DependencyProperty SignatureProperty = DependencyProperty.Register(
            "Signature",
            typeof(byte[]),
            typeof(PaintSurface),
            new FrameworkPropertyMetadata(null));

        /// <summary>
        /// End of the last segment; if the left button is already held when the pointer enters, the
        /// first segment starts from (0,0).
        /// </summary>
        private Point _currentPoint;

        public byte[] Signature
        {
            get => (byte[])GetValue(SignatureProperty);
            set => SetValue(SignatureProperty, value);
        }

        public PaintSurface()
        {
            // A non-null background makes the whole canvas hit-testable for mouse events and gives
            // the PNG a white backdrop instead of transparency.
            Background = new SolidColorBrush(Colors.White);
        }

        protected override void OnMouseDown(MouseButtonEventArgs e)
        {
            base.OnMouseDown(e);

            // Any pressed button, right or middle included, resets the start point.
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
                Stroke = new SolidColorBrush(Colors.Black), X1 = _currentPoint.X, Y1 = _currentPoint.Y,
                X2 = e.GetPosition(this).X, Y2 = e.GetPosition(this).Y
            };

            // Moved to the new position only after the segment is built, so consecutive segments
            // join end to end.
            _currentPoint = e.GetPosition(this);

            Children.Add(line);
            // The whole canvas is rendered and encoded again after every segment.
            UpdateSignature();
        }

        public void ClearSignature()
        {
            Children.Clear();
            UpdateSignature();
        }

        private void UpdateSignature()
        {
            Signature = CreateSignature();
        }

        private byte[]? CreateSignature()
        {
            try
            {
                // An empty canvas gives null, so ClearSignature leaves Signature null.
                if (Children.Count <= 0)
                {
                    return null;
                }

                // Forces layout at the current actual size so the render captures the canvas as it
                // is shown.
                UpdateLayout();
                var size = new Size(ActualWidth, ActualHeight);
                Measure(size);
                Arrange(new Rect(size));

                // At 96 DPI one device-independent unit maps to one pixel, so a 300 by 120 canvas
                // gives a 300 by 120 image; the cast drops fractions, so 300.6 becomes 300.
                var renderTargetBitmap = new RenderTargetBitmap((int)size.Width, (int)size.Height, 96, 96, PixelFormats.Pbgra32);
                renderTargetBitmap.Render(this);

                using var memoryStream = new MemoryStream();

                var pngBitmapEncoder = new PngBitmapEncoder();
                pngBitmapEncoder.Frames.Add(BitmapFrame.Create(renderTargetBitmap));
                pngBitmapEncoder.Save(memoryStream);

                return memoryStream.ToArray();
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
