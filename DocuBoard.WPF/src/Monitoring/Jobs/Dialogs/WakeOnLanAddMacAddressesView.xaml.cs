using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Monitoring.Jobs.Dialogs
{
    /// <summary>
    ///     Interaction logic for WakeOnLanAddMacAddressesView.xaml
    /// </summary>
    // ReSharper disable once UnusedMember.Global
    public partial class WakeOnLanAddMacAddressesView : UserControl
    {
        /// <summary>
        /// Creates the controls declared in WakeOnLanAddMacAddressesView.xaml.
        /// </summary>
        public WakeOnLanAddMacAddressesView()
        {
            InitializeComponent();
        }
    }
}
