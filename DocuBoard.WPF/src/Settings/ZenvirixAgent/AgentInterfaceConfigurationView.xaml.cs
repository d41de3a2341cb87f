/*
 * WPF user-control code-behind that loads its XAML layout and swallows bring-into-view requests.
 */
using System.Windows;
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Settings.ZenvirixAgent
{
    public partial class AgentInterfaceConfigurationView : UserControl
    {
        public AgentInterfaceConfigurationView()
        {
            this.InitializeComponent();
        }

        private void GridControl_RequestBringIntoView(object sender, RequestBringIntoViewEventArgs e)
        {
            // Handled stops the routed event bubbling to ancestor ScrollViewers, so they don't
            // scroll.
            e.Handled = true;
        }
    }
}
