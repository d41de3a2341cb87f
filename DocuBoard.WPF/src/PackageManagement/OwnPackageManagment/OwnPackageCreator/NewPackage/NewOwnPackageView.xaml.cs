/*
 * Code-behind for the new-package view; the constructor only loads the XAML-defined content.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.PackageManagement.OwnPackageManagment.OwnPackageCreator.NewPackage
{
    /// <summary>
    /// Interaktionslogik für NewOwnPackageView.xaml
    /// </summary>
    public partial class NewOwnPackageView : UserControl
    {
        public NewOwnPackageView()
        {
            InitializeComponent();
        }
    }
}
