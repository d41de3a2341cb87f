/*
 * Code-behind for a WPF user control; its constructor only loads the layout defined in the
 * matching XAML.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.DriverDepot.DriverDepotUpload
{
    /// <summary>
    /// Interaction logic for DriverDepotUploadView.xaml
    /// </summary>
    public partial class DriverDepotUploadView : UserControl
    {
        public DriverDepotUploadView()
        {
            InitializeComponent();
        }
    }
}
