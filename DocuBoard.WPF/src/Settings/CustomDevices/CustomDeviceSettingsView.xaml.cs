/*
 * Code-behind for the custom-device settings control: the constructor only builds its XAML-defined
 * content through InitializeComponent.
 */
using System.CodeDom.Compiler;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Markup;
using DevExpress.Xpf.Grid;
namespace DocuBoard.WPF.Views.Settings.CustomDevices {
    public partial class CustomDeviceSettingsView : UserControl {
        public CustomDeviceSettingsView() {
            this.InitializeComponent();
        }
    }
}
