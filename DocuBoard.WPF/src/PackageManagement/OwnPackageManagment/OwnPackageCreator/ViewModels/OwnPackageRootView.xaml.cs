/*
 * Code-behind for the package root view; it only loads the XAML layout and has no logic of its
 * own.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.PackageManagement.OwnPackageManagment.OwnPackageCreator.ViewModels
{
    /// <summary>
    /// Interaction logic for OwnPackageRootView.xaml
    /// </summary>
    public partial class OwnPackageRootView : UserControl
    {
        public OwnPackageRootView()
        {
            InitializeComponent();
        }
    }
}
