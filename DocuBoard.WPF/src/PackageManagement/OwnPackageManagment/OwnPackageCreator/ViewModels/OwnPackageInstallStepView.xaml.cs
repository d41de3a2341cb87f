/*
 * Code-behind for the install step view; it only loads the XAML layout and has no logic of its
 * own.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.PackageManagement.OwnPackageManagment.OwnPackageCreator.ViewModels
{
    /// <summary>
    /// Interaction logic for OwnPackageInstallStepView.xaml
    /// </summary>
    public partial class OwnPackageInstallStepView : UserControl
    {
        public OwnPackageInstallStepView()
        {
            InitializeComponent();
        }
    }
}
