/*
 * Code-behind for the running-job device dialog view, which only loads its XAML-defined content
 * when constructed.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Deployment.DeploymentRunningJob.JobDevices
{
    /// <summary>
    /// Interaction logic for DeploymentRunningJobDevicesView.xaml
    /// </summary>
    public partial class DeploymentRunningJobDevicesView : UserControl
    {
        public DeploymentRunningJobDevicesView()
        {
            InitializeComponent();
        }
    }
}
