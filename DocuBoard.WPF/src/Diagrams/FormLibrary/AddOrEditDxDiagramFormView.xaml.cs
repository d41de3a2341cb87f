/*
 * Code-behind with no logic; construction just loads the XAML-declared layout.
 */
namespace DocuBoard.WPF.Views.Diagrams.FormLibrary
{
    public partial class AddOrEditDxDiagramFormView
    {
        public AddOrEditDxDiagramFormView()
        {
            InitializeComponent();
        }
    }
}
