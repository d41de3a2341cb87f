/*
 * Code-behind for the ColumnDataTypeDateTimeSettingsView user control; its constructor only runs
 * InitializeComponent, which loads the XAML-defined markup.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Settings.CustomCategoryColumnSettings.DatatypeContentControls
{
    /// <summary>
    /// Interaction logic for ColumnDataTypeDateTimeSettingsView.xaml
    /// </summary>
    public partial class ColumnDataTypeDateTimeSettingsView : UserControl
    {
        public ColumnDataTypeDateTimeSettingsView()
        {
            InitializeComponent();
        }
    }
}
