/*
 * Code-behind for the own-package creator view; it only loads its XAML-defined layout.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.PackageManagement.OwnPackageManagment.OwnPackageCreator;

public partial class OwnPackageCreatorView : UserControl
{
    public OwnPackageCreatorView()
    {
        InitializeComponent();
    }
}
