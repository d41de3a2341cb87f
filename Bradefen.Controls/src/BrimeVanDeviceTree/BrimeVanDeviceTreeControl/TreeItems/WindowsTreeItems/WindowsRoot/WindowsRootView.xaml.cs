/*
 * Code-behind for the Windows root node's view, plus its view model. The view model combines a
 * software list aggregated across the given Windows devices with a licenses dashboard. The
 * software loader is handed to DeviceSoftwareViewModel as an async delegate, and the constructor
 * starts it at once.
 */
using Caliburn.Micro;
using DevExpress.Xpf.Grid;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace BrimeVanDeviceTree.BrimeVanDeviceTreeControl.TreeItems.WindowsTreeItems.WindowsRoot;

public partial class WindowsRootView : UserControl
{
    public WindowsRootView()
    {
        InitializeComponent();
    }
}

public class WindowsRootViewModel
{
    public WindowsRootViewModel(WebService.WebserviceSettings settings, WebService.DataService webService, List<int> windowsDeviceI3Ds)
    {
        WindowsSoftwareViewModel = new ContentControls.DeviceSoftware.DeviceSoftwareViewModel(
            async () =>
            {
                var result = await webService.GetAssetManagementApplicationByCustomerId(settings.CustomerI3D);
                // On an error result the user sees a message box with the service message and an
                // empty list is returned, so the software view shows nothing instead of failing.
                if (result.Status == Bradefen.Interfaces.BL.ResultStatus.Error)
                {
                    MessageBox.Show($"Es ist folgender Fehler beim Laden der Software aufgetreten:\n{result.Message}");
                    return new List<Bradefen.Data.WebServices.Monitoring.AssetManagementApplicationDTO>();
                }

                // Applications are fetched for the whole customer, narrowed to the Windows device
                // ids, then reduced to one row per distinct name, publisher, version and bitness.
                // The same version installed on three devices yields one row, and null Data yields
                // an empty list.
                return result.Data?.Where(x => windowsDeviceI3Ds.Contains(x.DeviceI3D)).GroupBy(x => new { x.DisplayName, x.Publisher, x.Version, x.Is64Bit }).Select(x => new Bradefen.Data.WebServices.Monitoring.AssetManagementApplicationDTO()
                {
                    DisplayName = x.Key.DisplayName,
                    Publisher = x.Key.Publisher,
                    Version = x.Key.Version,
                    Is64Bit = x.Key.Is64Bit
                })
                    .ToList() ?? new List<Bradefen.Data.WebServices.Monitoring.AssetManagementApplicationDTO>();
            });
        LicenseViewModel =
            new ContentControls.Windows.LicensesDashboard.LicensesDashboardViewModel(settings, webService);

        WindowsSoftwareViewModel.Load();
    }

    public ContentControls.DeviceSoftware.DeviceSoftwareViewModel WindowsSoftwareViewModel { get; set; }
    public ContentControls.Windows.LicensesDashboard.LicensesDashboardViewModel LicenseViewModel { get; set; }

}
