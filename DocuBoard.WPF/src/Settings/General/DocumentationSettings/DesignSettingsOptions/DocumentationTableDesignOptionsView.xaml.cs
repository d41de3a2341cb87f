/*
 * Code-behind for the dialog view where a table style is created or edited; it only loads the XAML
 * layout.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Settings.General.DocumentationSettings.DesignSettingsOptions
{
    /// <summary>
    /// Interaction logic for DocumentationTableDesignOptionsView.xaml
    /// </summary>
    public partial class DocumentationTableDesignOptionsView : UserControl
    {
        public DocumentationTableDesignOptionsView()
        {
            InitializeComponent();
        }
    }
}
