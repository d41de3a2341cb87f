/*
 * Code-behind of a WPF UserControl whose constructor only loads the element tree from its paired
 * XAML through the generated InitializeComponent.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Monitoring.Dashboards.DeviceResultsDetailsWindow.DeviceCheckOutputDetails.BackupCheck
{
    /// <summary>
    /// Interaction logic for BackupCheckOutputResultDetailsView.xaml
    /// </summary>
    public partial class BackupCheckOutputResultDetailsView : UserControl
    {
        public BackupCheckOutputResultDetailsView()
        {
            InitializeComponent();
        }
    }
}
