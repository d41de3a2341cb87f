/*
 * Code-behind for the ColumnDataTypeTextSettingsView user control; its constructor only runs
 * InitializeComponent, which loads the XAML-defined markup.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Settings.CustomCategoryColumnSettings.DatatypeContentControls
{
    /// <summary>
    /// Interaction logic for ColumnDataTypeTextSettingsView.xaml
    /// </summary>
    public partial class ColumnDataTypeTextSettingsView : UserControl
    {
        public ColumnDataTypeTextSettingsView()
        {
            InitializeComponent();
        }
    }
}
