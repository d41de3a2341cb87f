/*
 * Code-behind for the device selection view. It hands its ribbon to a host for merging and turns a
 * select-all checkbox into setting Selected on every device in the view model's FilteredDevices
 * list. Devices outside that filtered list keep their state. A missing DataContext or list makes
 * the handlers do nothing.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Ribbon;
using DocuBoard.WPF.Views.VariableWizard.WizardPages.Dalrotia.Entities;
using Zenvirix.DevExpressControls.Interfaces;

namespace DocuBoard.WPF.Views.VariableWizard.WizardPages.Deployment.DeploymentWithDomain.SoftwareView.ZenvirixAgent.DeviceSelection
{
    /// <summary>
    /// Interaktionslogik für ZenvirixAgentDeviceSelectionView.xaml
    /// </summary>
    public partial class ZenvirixAgentDeviceSelectionView : UserControl, IHaveRibbonToMerge
    {
        public ZenvirixAgentDeviceSelectionView()
        {
            InitializeComponent();
        }
        public RibbonControl Ribbon
        {
            // Returns the ribbon declared in XAML, so a host that merges ribbons can take it
            // through IHaveRibbonToMerge.
            get { return RibbonControl; }
        }
        public ZenvirixAgentDeviceSelectionViewModel ViewModel
        {
            // Null when the DataContext is not set or is another type, which the null-conditional
            // calls in the handlers rely on.
            get { return this.DataContext as ZenvirixAgentDeviceSelectionViewModel; }
        }

        private void CheckEdit_Checked(object sender, System.Windows.RoutedEventArgs e)
        {
            ViewModel?.FilteredDevices?.ForEach(x => x.Selected = true);
        }

        private void CheckEdit_Unchecked(object sender, System.Windows.RoutedEventArgs e)
        {
            ViewModel?.FilteredDevices?.ForEach(x => x.Selected = false);
        }
    }
}
