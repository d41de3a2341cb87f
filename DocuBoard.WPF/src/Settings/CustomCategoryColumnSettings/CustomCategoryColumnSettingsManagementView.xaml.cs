/*
 * Code-behind for the column settings management view; the constructor only loads its XAML-defined
 * content through InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Settings.CustomCategoryColumnSettings
{
    public partial class CustomCategoryColumnSettingsManagementView : UserControl
    {
        public CustomCategoryColumnSettingsManagementView()
        {
            InitializeComponent();
        }
    }
}
