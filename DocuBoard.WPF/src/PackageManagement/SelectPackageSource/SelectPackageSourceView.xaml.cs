/*
 * Code-behind for the package source selection user control; it only initializes the XAML-defined
 * components.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.PackageManagement.SelectPackageSource
{
    /// <summary>
    /// Interaktionslogik für SelectPackageSourceView.xaml
    /// </summary>
    public partial class SelectPackageSourceView : UserControl
    {
        public SelectPackageSourceView()
        {
            InitializeComponent();
        }
    }
}
