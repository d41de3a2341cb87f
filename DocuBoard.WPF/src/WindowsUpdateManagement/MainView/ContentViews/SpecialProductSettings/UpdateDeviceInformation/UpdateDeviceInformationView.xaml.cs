/*
 * Code-behind for the update device information view; it only loads its XAML.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.WindowsUpdateManagement.MainView.ContentViews.SpecialProductSettings.UpdateDeviceInformation
{
    /// <summary>
    /// Interaction logic for UpdateDeviceInformationView.xaml
    /// </summary>
    public partial class UpdateDeviceInformationView : UserControl
    {
        public UpdateDeviceInformationView()
        {
            InitializeComponent();
        }
    }
}
