/*
 * Code-behind for the agent ticket permission settings view; its constructor only loads the
 * XAML-defined layout through InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Bars;
using Zenvirix.Controls.Extensions;

namespace DocuBoard.WPF.Views.Settings.AgentTicketSettings
{
    /// <summary>
    /// Interaktionslogik für AgentTicketPermissionSettingsView.xaml
    /// </summary>
    public partial class AgentTicketPermissionSettingsView
    {
        public AgentTicketPermissionSettingsView()
        {
            InitializeComponent();
        }
    }
}
