/*
 * Code-behind for the SFTP protocol view of the driver depot settings; it only loads its XAML
 * layout.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Settings.DriverDepot.Protokolls.Sftp
{
    /// <summary>
    /// Interaction logic for DriverDepotSftpView.xaml
    /// </summary>
    public partial class DriverDepotSftpView : UserControl
    {
        public DriverDepotSftpView()
        {
            InitializeComponent();
        }
    }
}
