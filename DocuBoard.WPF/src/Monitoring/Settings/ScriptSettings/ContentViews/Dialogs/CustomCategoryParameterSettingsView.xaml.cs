/*
 * Code-behind for a view whose layout is defined in XAML; its constructor only calls
 * InitializeComponent.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Monitoring.Settings.ScriptSettings.ContentViews.Dialogs
{
    public partial class CustomCategoryParameterSettingsView : UserControl
    {
        public CustomCategoryParameterSettingsView()
        {
            InitializeComponent();
        }
    }
}
