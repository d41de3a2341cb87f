/*
 * Code-behind for the ColumnDataTypeBooleanSettingsView user control; its constructor only runs
 * InitializeComponent, which loads the XAML-defined markup.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Settings.CustomCategoryColumnSettings.DatatypeContentControls
{
    /// <summary>
    /// Interaction logic for ColumnDataTypeBooleanSettingsView.xaml
    /// </summary>
    public partial class ColumnDataTypeBooleanSettingsView : UserControl
    {
        public ColumnDataTypeBooleanSettingsView()
        {
            InitializeComponent();
        }
    }
}
