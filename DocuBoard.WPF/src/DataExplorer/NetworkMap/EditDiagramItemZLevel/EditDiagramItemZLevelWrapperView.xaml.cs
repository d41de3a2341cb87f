/*
 * Code-behind for the diagram item Z-level wrapper control; it only loads its XAML layout.
 */
namespace DocuBoard.WPF.Views.DataExplorer.NetworkMap.EditDiagramItemZLevel
{
    using System.Windows.Controls;

    public partial class EditDiagramItemZLevelWrapperView : UserControl
    {
        public EditDiagramItemZLevelWrapperView()
        {
            this.InitializeComponent();
        }
    }
}
