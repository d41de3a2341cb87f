/*
 * Code-behind for the network map view editing wrapper control; its constructor only loads the
 * XAML layout.
 */
namespace DocuBoard.WPF.Views.DataExplorer.NetworkMap.EditNetworkMapView
{
    using System.Windows.Controls;

    public partial class EditNetworkMapViewWrapperView : UserControl
    {
        public EditNetworkMapViewWrapperView()
        {
            this.InitializeComponent();
        }
    }
}
