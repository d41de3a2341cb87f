/*
 * Code-behind for the help control; it only loads the layout defined in its XAML.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.LicenseContainers.ContainerHelp
{
    /// <summary>
    /// Interaction logic for LicenseContainerHelpView.xaml
    /// </summary>
    public partial class LicenseContainerHelpView : UserControl
    {
        public LicenseContainerHelpView()
        {
            InitializeComponent();
        }
    }
}
