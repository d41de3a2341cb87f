using System.Windows;
using DevExpress.Xpf.Diagram;

namespace Bradefen.Controls.NetworkMap.View.Diagram.TextItems
{
    /// <summary>
    /// The label of one diagram item; fading and removal act on the item itself.
    /// </summary>
    public abstract class NetworkMapDiagramItemLabelBase : INetworkMapViewLabelItem
    {
        protected DiagramItem Item { get; }

        protected NetworkMapDiagramItemLabelBase(DiagramItem item)
        {
            Item = item;
        }

        public abstract string GetText();
        public abstract void SetText(string text);

        public virtual string GetDisplayText()
        {
            return GetText();
        }

        public virtual Visibility Visibility
        {
            get => Item.Visibility;
            set => Item.Visibility = value;
        }

        public void Fade(float opacity)
        {
            Item.Opacity = opacity;
        }

        public void UnFade()
        {
            Item.Opacity = 1;
        }

        public virtual void Remove()
        {
            Item.GetDiagram()?.Items.Remove(Item);
        }
    }

    public class NetworkMapDiagramShapeLabelItem : NetworkMapDiagramItemLabelBase
    {
        private string _text;

        public NetworkMapDiagramShapeLabelItem(DiagramShape shape, string text) : base(shape)
        {
            _text = text;
        }

        public override string GetText() => _text;
        public override void SetText(string text) => _text = text;
        public override string GetDisplayText() => string.IsNullOrEmpty(_text) ? ((DiagramShape)Item).Content : _text;
    }

    public class NetworkMapDiagramConnectorLabelItem : NetworkMapDiagramItemLabelBase
    {
        private string _text;

        public NetworkMapDiagramConnectorLabelItem(DiagramConnector connector) : base(connector)
        {
        }

        public override string GetText() => _text;
        public override void SetText(string text) => _text = text;
    }

    public class NetworkMapDiagramContainerLabelItem : NetworkMapDiagramItemLabelBase
    {
        public NetworkMapDiagramContainerLabelItem(DiagramContainer container) : base(container)
        {
        }

        public override string GetText() => ((DiagramContainer)Item).Header?.ToString();
        public override void SetText(string text) => ((DiagramContainer)Item).Header = text;
    }

    /// <summary>
    /// A text item that belongs to a shape; only the text item is shown, hidden and removed.
    /// </summary>
    public class NetworkMapDiagramContentShapeLabelItem : NetworkMapDiagramItemLabelBase
    {
        public DiagramShape Shape { get; }

        public NetworkMapDiagramContentShapeLabelItem(DiagramContentItem textItem, DiagramShape shape) : base(textItem)
        {
            Shape = shape;
        }

        public override string GetText() => ((DiagramContentItem)Item).Content?.ToString();
        public override void SetText(string text) => ((DiagramContentItem)Item).Content = text;
    }
}
