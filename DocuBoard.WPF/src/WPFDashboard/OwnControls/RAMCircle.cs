using System.Globalization;
using System.Windows;
using System.Windows.Media;

namespace DocuBoard.WPF.Views.WPFDashboard.OwnControls
{
    /// <summary>
    /// A circle with the memory size (GB) in its centre.
    /// </summary>
    public class RAMCircle : FrameworkElement
    {
        public static readonly DependencyProperty RamProperty = DependencyProperty.Register(
            nameof(Ram), typeof(double), typeof(RAMCircle),
            new FrameworkPropertyMetadata(0d, FrameworkPropertyMetadataOptions.AffectsRender));

        public double Ram
        {
            get => (double)GetValue(RamProperty);
            set => SetValue(RamProperty, value);
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            var radius = System.Math.Max(0, System.Math.Min(ActualWidth, ActualHeight) / 2 - 2);
            var centre = new Point(ActualWidth / 2, ActualHeight / 2);
            drawingContext.DrawEllipse(null, new Pen(Brushes.White, 4), centre, radius, radius);
            var text = new FormattedText(Ram + " GB", CultureInfo.CurrentCulture, FlowDirection.LeftToRight,
                new Typeface("Segoe UI"), 14, Brushes.White, 1.0);
            drawingContext.DrawText(text, new Point(centre.X - text.Width / 2, centre.Y - text.Height / 2));
        }
    }
}
