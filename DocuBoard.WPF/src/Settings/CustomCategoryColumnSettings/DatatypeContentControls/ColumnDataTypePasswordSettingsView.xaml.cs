/*
 * Code-behind for the ColumnDataTypePasswordSettingsView user control; its constructor only runs
 * InitializeComponent, which loads the XAML-defined markup.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Settings.CustomCategoryColumnSettings.DatatypeContentControls
{
    /// <summary>
    /// Interaction logic for ColumnDataTypePasswordSettingsView.xaml
    /// </summary>
    public partial class ColumnDataTypePasswordSettingsView : UserControl
    {
        public ColumnDataTypePasswordSettingsView()
        {
            InitializeComponent();
        }
    }
}
