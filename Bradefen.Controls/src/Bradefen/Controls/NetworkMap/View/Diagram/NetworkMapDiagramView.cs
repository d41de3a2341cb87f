using System.Windows.Controls;
using DevExpress.Xpf.Bars;

namespace Bradefen.Controls.NetworkMap.View.Diagram
{
    /// <summary>
    /// Hosts a network map diagram; ExtendedDiagramControl builds its context menu from the bar
    /// items here.
    /// </summary>
    public class NetworkMapDiagramView : UserControl
    {
        public NetworkMapDiagramItemViewModel ViewModelForSelectedItem { get; set; }

        public BarButtonItem DeleteSelectedItemBarButton { get; } = new BarButtonItem();
        public BarButtonItem PinSelectedItemBarButton { get; } = new BarButtonItem();
        public BarButtonItem EditShapeBarButtonItem { get; } = new BarButtonItem();
        public BarSubItem EditShapeShapeBarSubItem { get; } = new BarSubItem();
        public BarButtonItem EditContainerBarButtonItem { get; } = new BarButtonItem();
        public BarButtonItem EditConnectorTextBarButtonItem { get; } = new BarButtonItem();
        public BarSubItem EditConnectorTypeBarSubItem { get; } = new BarSubItem();
        public BarButtonItem EditImageBarButtonItem { get; } = new BarButtonItem();
        public BarButtonItem EditTextBarButtonItem { get; } = new BarButtonItem();
    }
}
