/*
 * Code-behind of a user control whose constructor only loads its XAML-defined layout through
 * InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.PackageManagement
{
    /// <summary>
    /// Interaction logic for PackageSourceView.xaml
    /// </summary>
    public partial class PackageSourceView : UserControl
    {
        public PackageSourceView()
        {
            InitializeComponent();
        }
    }
}
