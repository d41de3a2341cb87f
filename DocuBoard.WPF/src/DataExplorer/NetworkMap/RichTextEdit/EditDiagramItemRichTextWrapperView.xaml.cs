/*
 * Code-behind for the diagram item rich-text wrapper control; it only loads its XAML layout.
 */
namespace DocuBoard.WPF.Views.DataExplorer.NetworkMap.RichTextEdit
{
    using System.Windows.Controls;

    public partial class EditDiagramItemRichTextWrapperView : UserControl
    {
        public EditDiagramItemRichTextWrapperView()
        {
            this.InitializeComponent();
        }
    }
}
