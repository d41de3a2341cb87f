/*
 * Code-behind for the agent configuration view; it only loads its XAML.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Settings.ZenvirixAgent;

public partial class AgentConfigurationView : UserControl
{
    public AgentConfigurationView()
    {
        InitializeComponent();
    }
}
