/*
 * Code-behind for the PowerShell step view; the constructor only loads the XAML-defined content.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.PackageManagement.OwnPackageManagment.OwnPackageCreator.ViewModels
{
    /// <summary>
    /// Interaction logic for PowershellStepView.xaml
    /// </summary>
    public partial class PowershellStepView : UserControl
    {
        public PowershellStepView()
        {
            InitializeComponent();
        }
    }
}
