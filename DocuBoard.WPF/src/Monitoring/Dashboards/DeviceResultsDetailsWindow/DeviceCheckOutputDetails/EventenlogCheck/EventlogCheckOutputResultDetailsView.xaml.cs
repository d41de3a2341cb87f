/*
 * Code-behind of a WPF UserControl with no logic of its own: the constructor only calls
 * InitializeComponent to build the tree declared in XAML.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Monitoring.Dashboards.DeviceResultsDetailsWindow.DeviceCheckOutputDetails.EventenlogCheck
{
    /// <summary>
    /// Interaction logic for EventlogCheckOutputResultDetailsView.xaml
    /// </summary>
    public partial class EventlogCheckOutputResultDetailsView : UserControl
    {
        public EventlogCheckOutputResultDetailsView()
        {
            InitializeComponent();
        }
    }
}
