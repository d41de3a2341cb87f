/*
 * Code-behind for the container editor control; its only logic is loading the layout defined in
 * its XAML.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.LicenseContainers.Container
{
    /// <summary>
    /// Interaction logic for LicenseContainerDetailManagementView.xaml
    /// </summary>
    public partial class LicenseContainerDetailManagementView : UserControl
    {
        public LicenseContainerDetailManagementView()
        {
            InitializeComponent();
        }
    }
}
