/*
 * Code-behind for the DocBee settings control: it loads the XAML layout and opens hyperlinks in
 * the control through an external process.
 */
using System.Diagnostics;
using System.Windows.Controls;
using System.Windows.Navigation;

namespace DocuBoard.WPF.Views.Settings.BrimeVanApisSettings.DocBee
{
    public partial class DocBeeSettingsView : UserControl
    {
        public DocBeeSettingsView()
        {
            InitializeComponent();
        }
        private void Hyperlink_OnRequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            Process.Start(e.Uri.ToString());
            // Marking the event handled stops the routed navigation event from travelling further
            // up the element tree.
            e.Handled = true;
        }
    }
}
