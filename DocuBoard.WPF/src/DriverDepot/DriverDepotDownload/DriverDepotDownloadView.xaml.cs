/*
 * Code-behind for a WPF user control; its constructor only loads the layout declared in XAML.
 */
using System.Windows.Controls;
using DevExpress.Xpf.Ribbon;

namespace DocuBoard.WPF.Views.DriverDepot.DriverDepotDownload
{
    /// <summary>
    /// Interaktionslogik für DriverDepotDownloadView.xaml
    /// </summary>
    public partial class DriverDepotDownloadView : UserControl
    {
        public DriverDepotDownloadView()
        {
            InitializeComponent();
        }
    }
}
