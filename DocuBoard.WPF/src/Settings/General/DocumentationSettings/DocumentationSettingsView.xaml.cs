/*
 * Code-behind for the documentation settings view; its constructor only loads the XAML-defined
 * layout through InitializeComponent.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Settings.General.DocumentationSettings
{
    /// <summary>
    /// Interaction logic for DocumentationSettingsView.xaml
    /// </summary>
    public partial class DocumentationSettingsView : UserControl
    {
        public DocumentationSettingsView()
        {
            InitializeComponent();
        }
    }
}
