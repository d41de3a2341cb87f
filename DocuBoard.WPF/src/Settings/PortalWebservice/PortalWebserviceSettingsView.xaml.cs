/*
 * Code-behind for a WPF user control whose constructor only loads the control's XAML layout.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Settings.PortalWebservice
{
    public partial class PortalWebserviceSettingsView : UserControl
    {
        public PortalWebserviceSettingsView()
        {
            this.InitializeComponent();
        }
    }
}
