/*
 * Code-behind for the version condition view; it only loads the XAML layout and has no logic of
 * its own.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.PackageManagement.OwnPackageManagment.OwnPackageCreator.ViewModels
{
    /// <summary>
    /// Interaction logic for PackageVersionConditionView.xaml
    /// </summary>
    public partial class PackageVersionConditionView : UserControl
    {
        public PackageVersionConditionView()
        {
            InitializeComponent();
        }
    }
}
