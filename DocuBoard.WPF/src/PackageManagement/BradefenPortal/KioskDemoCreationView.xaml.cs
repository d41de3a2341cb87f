/*
 * Code-behind for the kiosk demo creation view; it only loads its XAML.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.PackageManagement.BradefenPortal
{
    public partial class KioskDemoCreationView : UserControl
    {
        public KioskDemoCreationView()
        {
            InitializeComponent();
        }
    }
}
