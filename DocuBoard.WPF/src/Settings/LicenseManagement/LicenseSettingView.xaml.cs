/*
 * Code-behind for the license settings view; its constructor only loads the XAML-defined content
 * through InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Settings.LicenseManagement
{
    /// <summary>
    /// Interaktionslogik für LicenseSettingView.xaml
    /// </summary>
    public partial class LicenseSettingView : UserControl
    {
        public LicenseSettingView()
        {
            InitializeComponent();
        }
    }
}
