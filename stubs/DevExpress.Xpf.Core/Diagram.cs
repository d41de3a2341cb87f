// Stand-in for DevExpress.Xpf.Diagram (DevExpress WPF v22.1, assembly DevExpress.Xpf.Core.v22.1): the diagram control, its
// designer and diagram items (shapes, connectors, containers, images), with the members DocuBoard uses.

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using DevExpress.Diagram.Core;
using DevExpress.Xpf.Bars;

namespace DevExpress.Xpf.Diagram
{
    public class DiagramItem : Control
    {
        public static readonly DependencyProperty PositionProperty = DependencyProperty.Register("Position", typeof(Point), typeof(DiagramItem));
        public Point Position { get { return (Point)GetValue(PositionProperty); } set { SetValue(PositionProperty, value); } }
        public static readonly DependencyProperty CanEditProperty = DependencyProperty.Register("CanEdit", typeof(bool), typeof(DiagramItem), new PropertyMetadata(true));
        public bool CanEdit { get { return (bool)GetValue(CanEditProperty); } set { SetValue(CanEditProperty, value); } }
        public static readonly DependencyProperty CanMoveProperty = DependencyProperty.Register("CanMove", typeof(bool), typeof(DiagramItem), new PropertyMetadata(true));
        public bool CanMove { get { return (bool)GetValue(CanMoveProperty); } set { SetValue(CanMoveProperty, value); } }
        public static readonly DependencyProperty CanCopyProperty = DependencyProperty.Register("CanCopy", typeof(bool), typeof(DiagramItem), new PropertyMetadata(true));
        public bool CanCopy { get { return (bool)GetValue(CanCopyProperty); } set { SetValue(CanCopyProperty, value); } }
        public static readonly DependencyProperty CanDeleteProperty = DependencyProperty.Register("CanDelete", typeof(bool), typeof(DiagramItem), new PropertyMetadata(true));
        public bool CanDelete { get { return (bool)GetValue(CanDeleteProperty); } set { SetValue(CanDeleteProperty, value); } }
        public static readonly DependencyProperty CanResizeProperty = DependencyProperty.Register("CanResize", typeof(bool), typeof(DiagramItem), new PropertyMetadata(true));
        public bool CanResize { get { return (bool)GetValue(CanResizeProperty); } set { SetValue(CanResizeProperty, value); } }
        public static readonly DependencyProperty CanRotateProperty = DependencyProperty.Register("CanRotate", typeof(bool), typeof(DiagramItem), new PropertyMetadata(true));
        public bool CanRotate { get { return (bool)GetValue(CanRotateProperty); } set { SetValue(CanRotateProperty, value); } }
        public static readonly DependencyProperty CanSelectProperty = DependencyProperty.Register("CanSelect", typeof(bool), typeof(DiagramItem), new PropertyMetadata(true));
        public bool CanSelect { get { return (bool)GetValue(CanSelectProperty); } set { SetValue(CanSelectProperty, value); } }
        public static readonly DependencyProperty CanAttachConnectorBeginPointProperty = DependencyProperty.Register("CanAttachConnectorBeginPoint", typeof(bool), typeof(DiagramItem), new PropertyMetadata(true));
        public bool CanAttachConnectorBeginPoint { get { return (bool)GetValue(CanAttachConnectorBeginPointProperty); } set { SetValue(CanAttachConnectorBeginPointProperty, value); } }
        public static readonly DependencyProperty CanAttachConnectorEndPointProperty = DependencyProperty.Register("CanAttachConnectorEndPoint", typeof(bool), typeof(DiagramItem), new PropertyMetadata(true));
        public bool CanAttachConnectorEndPoint { get { return (bool)GetValue(CanAttachConnectorEndPointProperty); } set { SetValue(CanAttachConnectorEndPointProperty, value); } }
        public static readonly DependencyProperty StrokeThicknessProperty = DependencyProperty.Register("StrokeThickness", typeof(double), typeof(DiagramItem), new PropertyMetadata(1.0));
        public double StrokeThickness { get { return (double)GetValue(StrokeThicknessProperty); } set { SetValue(StrokeThicknessProperty, value); } }
        public object Owner { get; internal set; }
        public DiagramControl GetDiagram()
        {
            var owner = Owner;
            while (owner is DiagramItem)
                owner = ((DiagramItem)owner).Owner;
            return owner as DiagramControl;
        }
    }

    public class DiagramContentItem : DiagramItem
    {
        public static readonly DependencyProperty ContentProperty = DependencyProperty.Register("Content", typeof(object), typeof(DiagramContentItem));
        public object Content { get { return (object)GetValue(ContentProperty); } set { SetValue(ContentProperty, value); } }
    }

    public class DiagramShape : DiagramItem
    {
        public static readonly DependencyProperty ContentProperty = DependencyProperty.Register("Content", typeof(string), typeof(DiagramShape));
        public string Content { get { return (string)GetValue(ContentProperty); } set { SetValue(ContentProperty, value); } }
        public static readonly DependencyProperty ShapeProperty = DependencyProperty.Register("Shape", typeof(ShapeDescription), typeof(DiagramShape));
        public ShapeDescription Shape { get { return (ShapeDescription)GetValue(ShapeProperty); } set { SetValue(ShapeProperty, value); } }
        public static readonly DependencyProperty CanChangeParameterProperty = DependencyProperty.Register("CanChangeParameter", typeof(bool), typeof(DiagramShape), new PropertyMetadata(true));
        public bool CanChangeParameter { get { return (bool)GetValue(CanChangeParameterProperty); } set { SetValue(CanChangeParameterProperty, value); } }
        public static readonly DependencyProperty ConnectionPointsProperty = DependencyProperty.Register("ConnectionPoints", typeof(DiagramPointCollection), typeof(DiagramShape));
        public DiagramPointCollection ConnectionPoints { get { return (DiagramPointCollection)GetValue(ConnectionPointsProperty); } set { SetValue(ConnectionPointsProperty, value); } }
        public IEnumerable<DiagramConnector> IncomingConnectors { get { return Connectors(false); } }
        public IEnumerable<DiagramConnector> OutgoingConnectors { get { return Connectors(true); } }
        private IEnumerable<DiagramConnector> Connectors(bool outgoing)
        {
            var diagram = GetDiagram();
            if (diagram == null)
                yield break;
            foreach (var item in diagram.Items)
            {
                var connector = item as DiagramConnector;
                if (connector != null && (outgoing ? connector.BeginItem : connector.EndItem) == this)
                    yield return connector;
            }
        }
    }

    public class DiagramConnector : DiagramItem
    {
        public static readonly DependencyProperty BeginItemProperty = DependencyProperty.Register("BeginItem", typeof(DiagramItem), typeof(DiagramConnector));
        public DiagramItem BeginItem { get { return (DiagramItem)GetValue(BeginItemProperty); } set { SetValue(BeginItemProperty, value); } }
        public static readonly DependencyProperty EndItemProperty = DependencyProperty.Register("EndItem", typeof(DiagramItem), typeof(DiagramConnector));
        public DiagramItem EndItem { get { return (DiagramItem)GetValue(EndItemProperty); } set { SetValue(EndItemProperty, value); } }
        public static readonly DependencyProperty TypeProperty = DependencyProperty.Register("Type", typeof(ConnectorType), typeof(DiagramConnector));
        public ConnectorType Type { get { return (ConnectorType)GetValue(TypeProperty); } set { SetValue(TypeProperty, value); } }
        public static readonly DependencyProperty BeginArrowProperty = DependencyProperty.Register("BeginArrow", typeof(ArrowDescription), typeof(DiagramConnector));
        public ArrowDescription BeginArrow { get { return (ArrowDescription)GetValue(BeginArrowProperty); } set { SetValue(BeginArrowProperty, value); } }
        public static readonly DependencyProperty EndArrowProperty = DependencyProperty.Register("EndArrow", typeof(ArrowDescription), typeof(DiagramConnector));
        public ArrowDescription EndArrow { get { return (ArrowDescription)GetValue(EndArrowProperty); } set { SetValue(EndArrowProperty, value); } }
    }

    public class DiagramContainer : DiagramItem
    {
        public DiagramContainer() { Items = new DiagramItemCollection(this); }
        public DiagramItemCollection Items { get; }
        public static readonly DependencyProperty HeaderProperty = DependencyProperty.Register("Header", typeof(object), typeof(DiagramContainer));
        public object Header { get { return (object)GetValue(HeaderProperty); } set { SetValue(HeaderProperty, value); } }
        public static readonly DependencyProperty ShapeProperty = DependencyProperty.Register("Shape", typeof(ContainerShapeDescription), typeof(DiagramContainer));
        public ContainerShapeDescription Shape { get { return (ContainerShapeDescription)GetValue(ShapeProperty); } set { SetValue(ShapeProperty, value); } }
        public static readonly DependencyProperty ShowHeaderProperty = DependencyProperty.Register("ShowHeader", typeof(bool), typeof(DiagramContainer));
        public bool ShowHeader { get { return (bool)GetValue(ShowHeaderProperty); } set { SetValue(ShowHeaderProperty, value); } }
        public static readonly DependencyProperty CanAddItemsProperty = DependencyProperty.Register("CanAddItems", typeof(bool), typeof(DiagramContainer), new PropertyMetadata(true));
        public bool CanAddItems { get { return (bool)GetValue(CanAddItemsProperty); } set { SetValue(CanAddItemsProperty, value); } }
    }

    public class DiagramImage : DiagramItem
    {
        public static readonly DependencyProperty ImageProperty = DependencyProperty.Register("Image", typeof(ImageSource), typeof(DiagramImage));
        public ImageSource Image { get { return (ImageSource)GetValue(ImageProperty); } set { SetValue(ImageProperty, value); } }
        public static readonly DependencyProperty StretchModeProperty = DependencyProperty.Register("StretchMode", typeof(StretchMode), typeof(DiagramImage));
        public StretchMode StretchMode { get { return (StretchMode)GetValue(StretchModeProperty); } set { SetValue(StretchModeProperty, value); } }
    }

    public class DiagramItemCollection : ObservableCollection<DiagramItem>
    {
        private readonly object owner;
        public DiagramItemCollection(object owner) { this.owner = owner; }
        protected override void InsertItem(int index, DiagramItem item)
        {
            if (item != null)
                item.Owner = owner;
            base.InsertItem(index, item);
        }
        protected override void RemoveItem(int index)
        {
            var item = this[index];
            if (item != null && item.Owner == owner)
                item.Owner = null;
            base.RemoveItem(index);
        }
    }

    public class DiagramPointCollection : ObservableCollection<Point>
    {
        public DiagramPointCollection() { }
        public DiagramPointCollection(IEnumerable<Point> points) : base(points) { }
    }

    public partial class DiagramControl : Control
    {
        public DiagramControl() { Items = new DiagramItemCollection(this); SelectedItems = new List<DiagramItem>(); }
        public DiagramItemCollection Items { get; }
        public IList<DiagramItem> SelectedItems { get; }
        protected virtual IEnumerable<IBarManagerControllerAction> CreateContextMenu() { return null; }
        public void ExportDiagram(string fileName)
        {
            var extension = (System.IO.Path.GetExtension(fileName) ?? string.Empty).ToLowerInvariant();
            var exportFormat = extension == ".jpg" || extension == ".jpeg" ? DiagramExportFormat.JPEG
                : extension == ".bmp" ? DiagramExportFormat.BMP
                : extension == ".gif" ? DiagramExportFormat.GIF
                : DiagramExportFormat.PNG;
            using (var stream = System.IO.File.Create(fileName))
                ExportDiagram(stream, exportFormat);
        }
        public void ExportDiagram(System.IO.Stream stream, DiagramExportFormat exportFormat)
        {
            var width = Math.Max(1, (int)Math.Ceiling(ActualWidth));
            var height = Math.Max(1, (int)Math.Ceiling(ActualHeight));
            var bitmap = new System.Windows.Media.Imaging.RenderTargetBitmap(width, height, 96, 96, PixelFormats.Pbgra32);
            bitmap.Render(this);
            System.Windows.Media.Imaging.BitmapEncoder encoder;
            switch (exportFormat)
            {
                case DiagramExportFormat.JPEG: encoder = new System.Windows.Media.Imaging.JpegBitmapEncoder(); break;
                case DiagramExportFormat.BMP: encoder = new System.Windows.Media.Imaging.BmpBitmapEncoder(); break;
                case DiagramExportFormat.GIF: encoder = new System.Windows.Media.Imaging.GifBitmapEncoder(); break;
                default: encoder = new System.Windows.Media.Imaging.PngBitmapEncoder(); break;
            }
            encoder.Frames.Add(System.Windows.Media.Imaging.BitmapFrame.Create(bitmap));
            encoder.Save(stream);
        }
        public void ExportToPdf(System.IO.Stream stream) { throw new NotSupportedException("PDF export is not part of the DevExpress stand-in."); }
    }

    public class DiagramDesignerControl : DiagramControl
    {
    }
}
