/*
 * Code-behind for the ColumnDataTypeImageSettingsView user control; its constructor only runs
 * InitializeComponent, which loads the XAML-defined markup.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Settings.CustomCategoryColumnSettings.DatatypeContentControls
{
    /// <summary>
    /// Interaction logic for ColumnDataTypeImageSettings.xaml
    /// </summary>
    public partial class ColumnDataTypeImageSettingsView : UserControl
    {
        public ColumnDataTypeImageSettingsView()
        {
            InitializeComponent();
        }
    }
}
