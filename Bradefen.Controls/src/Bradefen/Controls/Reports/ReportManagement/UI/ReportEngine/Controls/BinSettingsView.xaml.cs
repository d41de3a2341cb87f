/*
 * Code-behind for a settings control that only loads its XAML layout.
 */
using System.Windows;
using System.Windows.Controls;

namespace Bradefen.Controls.Reports.ReportManagement.UI.ReportEngine.Controls
{
    public partial class BinSettingsView : UserControl
    {
        public BinSettingsView()
        {
            InitializeComponent();
        }
    }
}
