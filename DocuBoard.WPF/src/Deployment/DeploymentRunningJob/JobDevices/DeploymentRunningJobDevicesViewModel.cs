/*
 * Caliburn.Micro screen for choosing devices from a customer's device list. Callers construct it,
 * call Initialize with the devices and any ids to preselect, and show it; SelectCommand closes it
 * with a true result.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using DevExpress.Mvvm;
using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Views.Deployment.DeploymentRunningJob.JobDevices
{
    public class DeploymentRunningJobDevicesViewModel : Screen
    {
        public DeploymentRunningJobDevicesViewModel()
        {
            DisplayName = LocalizedStrings.DeploymentRunningJobDevicesViewModel_DeploymentRunningJobDevicesViewModel_GeräteVerwalten;
            SelectedDevices = new ObservableCollection<AssetManagementDeviceDTO>();
            // TryCloseAsync(true) passes true as the dialog result, which a caller showing this as
            // a dialog can read as a confirmed choice.
            SelectCommand = new DelegateCommand(() => TryCloseAsync(true));
        }

        /// <summary>
        /// Preselected entries are the same objects held in CustomerDevices, not copies, which lets
        /// list and selection compare by reference. SelectedDevices is never cleared, so calling
        /// Initialize twice appends matches again.
        /// </summary>
        public void Initialize(List<AssetManagementDeviceDTO> customerDevices, List<int> selectedDevicesI3Ds = null)
        {
            CustomerDevices = new ObservableCollection<AssetManagementDeviceDTO>(customerDevices);
            if (selectedDevicesI3Ds is not null)
            {
                // Ids without a matching device are skipped silently; Contains scans the id list
                // for each device.
                foreach (var d in CustomerDevices.Where(x => selectedDevicesI3Ds.Contains(x.I3D)))
                {
                    SelectedDevices.Add(d);
                }
            }
        }

        public ICommand SelectCommand { get; set; }
        public ObservableCollection<AssetManagementDeviceDTO> CustomerDevices { get; set; }
        public ObservableCollection<AssetManagementDeviceDTO> SelectedDevices { get; set; }
    }
}
