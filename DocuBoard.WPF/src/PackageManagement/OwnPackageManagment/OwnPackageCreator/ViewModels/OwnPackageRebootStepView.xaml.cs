/*
 * Code-behind for the reboot step view; it only loads the XAML layout and has no logic of its own.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.PackageManagement.OwnPackageManagment.OwnPackageCreator.ViewModels
{
    /// <summary>
    /// Interaction logic for OwnPackageRebootStepView.xaml
    /// </summary>
    public partial class OwnPackageRebootStepView : UserControl
    {
        public OwnPackageRebootStepView()
        {
            InitializeComponent();
        }
    }
}
