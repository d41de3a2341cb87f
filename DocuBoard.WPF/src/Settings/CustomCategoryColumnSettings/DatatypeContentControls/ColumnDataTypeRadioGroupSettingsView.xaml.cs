/*
 * Code-behind for the ColumnDataTypeRadioGroupSettingsView user control; its constructor only runs
 * InitializeComponent, which loads the control's XAML-defined markup.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Settings.CustomCategoryColumnSettings.DatatypeContentControls
{
    /// <summary>
    /// Interaction logic for ColumnDataTypeRadioGroupSettingsView.xaml
    /// </summary>
    public partial class ColumnDataTypeRadioGroupSettingsView : UserControl
    {
        public ColumnDataTypeRadioGroupSettingsView()
        {
            InitializeComponent();
        }
    }
}
