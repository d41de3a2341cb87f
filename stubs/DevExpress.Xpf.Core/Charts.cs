// Stand-in for DevExpress.Xpf.Charts (DevExpress WPF v22.1, assembly DevExpress.Xpf.Core.v22.1): chart control, 2D diagram
// and pie series, with the members DocuBoard uses.

using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace DevExpress.Xpf.Charts
{
    [ContentProperty("Diagram")]
    public class ChartControl : Control
    {
        public static readonly DependencyProperty DiagramProperty = DependencyProperty.Register("Diagram", typeof(Diagram), typeof(ChartControl));
        public Diagram Diagram { get { return (Diagram)GetValue(DiagramProperty); } set { SetValue(DiagramProperty, value); } }

        /// <summary>Writes the chart as shown to a PNG file.</summary>
        public void ExportToImage(string filePath)
        {
            var bitmap = new System.Windows.Media.Imaging.RenderTargetBitmap(Math.Max(1, (int)ActualWidth), Math.Max(1, (int)ActualHeight), 96, 96, System.Windows.Media.PixelFormats.Pbgra32);
            bitmap.Render(this);
            var encoder = new System.Windows.Media.Imaging.PngBitmapEncoder();
            encoder.Frames.Add(System.Windows.Media.Imaging.BitmapFrame.Create(bitmap));
            using (var stream = System.IO.File.Create(filePath)) encoder.Save(stream);
        }
    }

    public abstract class Diagram : Control
    {
    }

    public class SeriesCollection : ObservableCollection<Series>
    {
    }

    [ContentProperty("Series")]
    public class SimpleDiagram2D : Diagram
    {
        public SimpleDiagram2D() { Series = new SeriesCollection(); }
        public SeriesCollection Series { get; }
    }

    public abstract class Series : Control
    {
    }

    public abstract class PieSeries : Series
    {
    }

    public class PieSeries2D : PieSeries
    {
    }
    public enum DateTimeMeasureUnit { Millisecond, Second, Minute, Hour, Day, Week, Month, Quarter, Year }
    public enum DateTimeMeasurementUnit { Millisecond, Second, Minute, Hour, Day, Week, Month, Quarter, Year }
}
