/*
 * Builds the view model for one Windows update's install history. The given history entries are
 * ordered by installation time, and the first entry in that order becomes the single History
 * record. Every entry is then wrapped as a WinUpdateHistoryModel in HistoryTimelineItems. Both
 * steps look up each entry's device by DeviceI3D in the passed device list, then take the customer
 * and site names from that device's CustomerI3D and CustomerSiteI3D.
 */
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Sales.Customers;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.WindowsUpdates;
using TaldaLia.Bradefen.WebServices.Entities.Sales.Customers;
using DocuBoard.WPF.Views.WindowsUpdateManagement.MainView.Helper;
using Zenvirix.MVVM.Util.Util.Extensions;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace DocuBoard.WPF.Views.WindowsUpdateManagement.MainView.Models.History
{
    /// <summary>
    /// windows update installed/de-installed history model with timeline history
    /// </summary>
    public class WindowsUpdateHistoryWithTimelineModel : PropertyChangedBase
    {
        /// <summary>
        /// default ctor
        /// </summary>
        /// <param name="historyEntries">history db entries</param>
        /// <param name="customers">all available customers</param>
        /// <param name="customerSites">all available customer sites</param>
        /// <param name="devices">all available devices</param>
        public WindowsUpdateHistoryWithTimelineModel(List<AssetManagementWindowsUpdateHistoryDTO> historyEntries, List<CustomerPreviewDTO> customers, List<CustomerSiteDTO> customerSites, List<AssetManagementDeviceDTO> devices )
        {
            // The collection is created before the timeline step, because that step inserts into
            // it rather than assigning a new collection.
            HistoryTimelineItems = new ObservableCollection<WinUpdateHistoryModel>();

            List<AssetManagementWindowsUpdateHistoryDTO> sortedHistoryEntries = new List<AssetManagementWindowsUpdateHistoryDTO>();
            // Each entry is inserted into a fresh list through AddSorted keyed on
            // InstallationTime, so the caller's historyEntries list keeps its own order.
            historyEntries.ForEach(x => sortedHistoryEntries.AddSorted(x, f => f.InstallationTime, true));

            // First() throws if historyEntries is empty, so the constructor needs at least one
            // entry.
            SetSingleHistoryData(sortedHistoryEntries.First(), customers, customerSites, devices);
            SetTimeLineHistoryData(sortedHistoryEntries, customers, customerSites, devices);
        }

        /// <summary>
        /// Stays null when no device matches the first sorted entry's DeviceI3D.
        /// </summary>
        private WinUpdateHistoryModel _history;
        /// <summary>
        /// history model
        /// </summary>
        public WinUpdateHistoryModel History
        {
            get => _history;
            set => Set(ref _history, value);
        }

        private ObservableCollection<WinUpdateHistoryModel> _historyTimelineItems;
        /// <summary>
        /// history timeline items
        /// </summary>
        public ObservableCollection<WinUpdateHistoryModel> HistoryTimelineItems
        {
            get => _historyTimelineItems;
            set => Set(ref _historyTimelineItems, value);
        }

        /// <summary>
        /// count of timeline items
        /// </summary>
        public int TimeLineCount => HistoryTimelineItems.Count;

        /// <summary>
        /// set the single history data model
        /// </summary>
        /// <param name="historyDto">selected history dto</param>
        /// <param name="customers">all customers</param>
        /// <param name="customerSites">all customer sites</param>
        /// <param name="devices">all devices</param>
        private void SetSingleHistoryData(AssetManagementWindowsUpdateHistoryDTO historyDto, List<CustomerPreviewDTO> customers, List<CustomerSiteDTO> customerSites, List<AssetManagementDeviceDTO> devices)
        {
            var device = devices.FirstOrDefault(x => x.I3D == historyDto.DeviceI3D);
            // With no matching device, History is left unset and no names are resolved.
            if (device is null)
                return;

            string deviceName = WindowsUpdateHelper.GetDeviceName(device);
            // customerName stays null when no customer matches, unlike the site name below, which
            // falls back to an empty string.
            string customerName = customers.FirstOrDefault(x => x.I3D == device.CustomerI3D)?.Name;
            string customerSiteName = customerSites.FirstOrDefault(x => x.I3D == device.CustomerSiteI3D)?.Name ?? "";

            History = new WinUpdateHistoryModel(historyDto, customerName, customerSiteName, deviceName);
        }

        /// <summary>
        /// set the timeline history data
        /// </summary>
        /// <param name="timelineDtos">all timeline entries</param>
        /// <param name="customers">all customers</param>
        /// <param name="customerSites">all customer sites</param>
        /// <param name="devices">all devices</param>
        private void SetTimeLineHistoryData(List<AssetManagementWindowsUpdateHistoryDTO> timelineDtos, List<CustomerPreviewDTO> customers, List<CustomerSiteDTO> customerSites, List<AssetManagementDeviceDTO> devices)
        {
            foreach (var history in timelineDtos)
            {
                var device = devices.FirstOrDefault(x => x.I3D == history.DeviceI3D);
                // A missing device returns from the whole method, not just this iteration. Entries
                // after it are never added, while those already inserted stay in the collection.
                if (device is null)
                    return;

                string deviceName = WindowsUpdateHelper.GetDeviceName(device);
                string customerName = customers.FirstOrDefault(x => x.I3D == device.CustomerI3D)?.Name;
                string customerSiteName = customerSites.FirstOrDefault(x => x.I3D == device.CustomerSiteI3D)?.Name ?? "";

                // Inserted through AddSorted on InstallationTime with the same flag the
                // constructor used, so the items follow the order of the sorted DTO list. Each
                // item is a new model, separate from the History instance.
                HistoryTimelineItems.AddSorted(new WinUpdateHistoryModel(history, customerName, customerSiteName, deviceName), f => f.InstallationTime, true);
            }
        }
    }
}
