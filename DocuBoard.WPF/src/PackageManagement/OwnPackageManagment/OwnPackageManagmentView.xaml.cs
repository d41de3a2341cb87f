/*
 * Code-behind for the own-package management user control; its constructor only loads the
 * XAML-defined layout.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.PackageManagement.OwnPackageManagment
{
    /// <summary>
    /// Interaktionslogik für OwnPackageManagmentView.xaml
    /// </summary>
    public partial class OwnPackageManagmentView : UserControl
    {
        public OwnPackageManagmentView()
        {
            InitializeComponent();
        }
    }
}
