/*
 * Code-behind for the network map wrapper control, whose constructor does nothing beyond loading
 * its XAML-defined layout.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.DataExplorer.NetworkMap
{
    /// <summary>
    /// Interaction logic for NetworkMapWrapperView.xaml
    /// </summary>
    public partial class NetworkMapWrapperView : UserControl
    {
        public NetworkMapWrapperView()
        {
            this.InitializeComponent();
        }
    }
}
