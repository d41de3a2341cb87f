/*
 * Code-behind for the template selection view; it only loads the XAML markup.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.TemplateDocumentManagement
{
    public partial class TemplateDocumentSelectionView : UserControl
    {
        public TemplateDocumentSelectionView()
        {
            InitializeComponent();
        }
    }
}
