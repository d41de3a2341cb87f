using System.Windows.Controls;

namespace DocuBoard.WPF.Views.ServerRack.EditView.MainView
{
    /// <summary>
    /// The rack diagram with its ribbon; the diagram's context menu offers the ribbon's copy, paste,
    /// edit and delete buttons.
    /// </summary>
    public partial class ServerRackPreviewView : UserControl
    {
        public ServerRackPreviewView()
        {
            InitializeComponent();
        }
    }
}
