/*
 * Code-behind for a WPF user control whose constructor only builds the XAML-declared content
 * through InitializeComponent.
 */
using System.CodeDom.Compiler;
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.WindowsUpdateManagement.MainView.ContentViews.SpecialProductSettings.SpecialProductSettingManagement
{
    public partial class SpecialProductSettingSettingView : UserControl
    {
        public SpecialProductSettingSettingView()
        {
            InitializeComponent();
        }
    }
}
