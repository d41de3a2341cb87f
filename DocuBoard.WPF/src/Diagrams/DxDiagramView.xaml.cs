/*
 * Code-behind whose constructor only builds the view from its XAML markup.
 */
namespace DocuBoard.WPF.Views.Diagrams
{
    public partial class DxDiagramView
    {
        public DxDiagramView()
        {
            InitializeComponent();
        }
    }
}
