/*
 * Code-behind for the ColumnDataTypeComboBoxSettingsView user control; its constructor only runs
 * InitializeComponent, which loads the XAML-defined markup.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Settings.CustomCategoryColumnSettings.DatatypeContentControls
{
    /// <summary>
    /// Interaction logic for ColumnDataTypeComboBoxSettingsView.xaml
    /// </summary>
    public partial class ColumnDataTypeComboBoxSettingsView : UserControl
    {
        public ColumnDataTypeComboBoxSettingsView()
        {
            InitializeComponent();
        }
    }
}
