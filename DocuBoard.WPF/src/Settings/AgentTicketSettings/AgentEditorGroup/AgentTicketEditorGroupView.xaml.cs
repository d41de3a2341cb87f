/*
 * Code-behind for the agent ticket editor group view; it only calls InitializeComponent.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Settings.AgentTicketSettings.AgentEditorGroup
{
    public partial class AgentTicketEditorGroupView : UserControl
    {
        public AgentTicketEditorGroupView()
        {
            InitializeComponent();
        }
    }
}
