namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.NetworkManagement.NetworkDevice.Content
{
    using System.Windows;
    using System.Windows.Controls;
    using DevExpress.Xpf.Ribbon;
    using Zenvirix.DevExpressControls.Interfaces;

    /// <summary>
    /// Interaction logic for NetworkDeviceSettingsView.xaml
    /// </summary>
    public partial class NetworkDeviceSettingsView : UserControl, IHaveRibbonToMerge
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="NetworkDeviceSettingsView"/> class.
        /// </summary>
        public NetworkDeviceSettingsView()
        {
            InitializeComponent();
        }

        /// <inheritdoc />
        public RibbonControl Ribbon => MyRibbonControl;
    }
}
