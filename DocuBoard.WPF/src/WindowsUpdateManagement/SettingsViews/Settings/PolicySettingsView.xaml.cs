/*
 * Code-behind for a WPF user control whose constructor only loads its XAML-defined content.
 */
using DevExpress.Xpf.Grid;
using System.Windows;
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.WindowsUpdateManagement.SettingsViews.Settings
{
    public partial class PolicySettingsView : UserControl
    {
        public PolicySettingsView()
        {
            InitializeComponent();
        }
    }
}
