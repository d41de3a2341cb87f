/*
 * Code-behind of a WPF UserControl whose constructor only calls the generated InitializeComponent
 * to build the element tree declared in its XAML.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Monitoring.Dashboards.DeviceResultsDetailsWindow.DeviceCheckOutputDetails.ApplicationCheck
{
    /// <summary>
    /// Interaction logic for ApplicationCheckOutputResultDetailsView.xaml
    /// </summary>
    public partial class ApplicationCheckOutputResultDetailsView : UserControl
    {
        public ApplicationCheckOutputResultDetailsView()
        {
            InitializeComponent();
        }
    }
}
