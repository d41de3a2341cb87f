/*
 * Code-behind for the ColumnDataTypeADUserSettingsView user control; its constructor only runs
 * InitializeComponent, which loads the XAML-defined markup.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Settings.CustomCategoryColumnSettings.DatatypeContentControls
{
    /// <summary>
    /// Interaction logic for ColumnDataTypeADUserSettingsView.xaml
    /// </summary>
    public partial class ColumnDataTypeADUserSettingsView : UserControl
    {
        public ColumnDataTypeADUserSettingsView()
        {
            InitializeComponent();
        }
    }
}
