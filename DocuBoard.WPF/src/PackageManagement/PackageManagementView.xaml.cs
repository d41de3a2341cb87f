/*
 * Code-behind for the package management view; its constructor only loads the XAML-defined layout
 * through InitializeComponent.
 */
using System.Windows;

namespace DocuBoard.WPF.Views.PackageManagement
{
    /// <summary>
    /// Interaction logic for PackageManagementView.xaml
    /// </summary>
    public partial class PackageManagementView
    {
        #region C'tor

        public PackageManagementView()
        {
            this.InitializeComponent();
        }

        #endregion
    }
}
