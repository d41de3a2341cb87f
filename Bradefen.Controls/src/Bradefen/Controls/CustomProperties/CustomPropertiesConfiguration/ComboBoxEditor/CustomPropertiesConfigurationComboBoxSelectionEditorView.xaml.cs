/*
 * Code-behind for the combo box selection editor view; its constructor loads the XAML-defined
 * layout via InitializeComponent, and it holds no other logic.
 */
using System.Windows.Controls;

namespace Bradefen.Controls.CustomProperties.CustomPropertiesConfiguration.ComboBoxEditor
{
    /// <summary>
    /// Interaction logic for CustomPropertiesConfigurationComboBoxSelectionEditorView.xaml
    /// </summary>
    public partial class CustomPropertiesConfigurationComboBoxSelectionEditorView : UserControl
	{
	    public CustomPropertiesConfigurationComboBoxSelectionEditorView()
	    {
	        this.InitializeComponent();
	    }
	}
}
