namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.NetworkManagement.NetworkDevice.Content
{
    using System.Windows.Controls;

    /// <summary>
    /// Interaction logic for AddNewIpAddressView.xaml
    /// </summary>
    public partial class AddNewIpAddressView : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AddNewIpAddressView"/> class.
        /// </summary>
        public AddNewIpAddressView()
        {
            // Builds the visual tree declared in the XAML; the view holds no logic of its own.
            InitializeComponent();
        }
    }
}
