/*
 * UserControl code-behind with no logic of its own beyond construction.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Diagrams.FormLibrary
{
	public partial class DxDiagramFormManagementView : UserControl
	{
        public DxDiagramFormManagementView()
        {
            // Creates the child elements declared in this control's XAML.
            InitializeComponent();
        }
    }
}
