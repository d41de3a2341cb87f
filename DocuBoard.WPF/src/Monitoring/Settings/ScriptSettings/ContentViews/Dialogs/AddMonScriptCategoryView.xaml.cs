/*
 * Code-behind for a dialog view whose layout lives in XAML; the constructor only loads that markup
 * through InitializeComponent.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Monitoring.Settings.ScriptSettings.ContentViews.Dialogs
{
    /// <summary>
    /// Interaction logic for AddMonScriptCategoryView
    /// </summary>
    public partial class AddMonScriptCategoryView : UserControl
    {
        public AddMonScriptCategoryView()
        {
            InitializeComponent();
        }
    }
}
