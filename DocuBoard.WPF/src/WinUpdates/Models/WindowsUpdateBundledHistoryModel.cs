/*
 * Builds a display bundle from a list of Windows update history records. The record with the
 * latest ExecutionTime becomes LatestHistory, and every record, that one included, is wrapped into
 * AllHistoryEntries. Each record is enriched with customer, site and device names, found by
 * looking up the record's device and then the customer and site ids that device carries.
 */
using System.Collections.Generic;
using System.Linq;
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Sales.Customers;
using TaldaLia.Bradefen.WebServices.Entities.Sales.Customers;
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.DataTransferObjects;

using System.Collections.ObjectModel;

namespace DocuBoard.WPF.Views.WinUpdates.Models
{
    public class WindowsUpdateBundledHistoryModel : PropertyChangedBase
    {
        private WindowsUpdateHistoryModel _latestHistory;
        private ObservableCollection<WindowsUpdateHistoryModel> _allHistoryEntries;

        public WindowsUpdateBundledHistoryModel(List<WindowsUpdateHistoryDTO> histories,
            List<CustomerPreviewDTO> customers, List<CustomerSiteDTO> customerSites,
            List<AssetManagementDeviceDTO> devices)
        {
            // The collection is created before the early return, so it is empty rather than null
            // when no history exists.
            AllHistoryEntries = new ObservableCollection<WindowsUpdateHistoryModel>();

            // FirstOrDefault yields null for an empty list; on equal ExecutionTime values the
            // stable sort keeps input order, so the earlier of them wins.
            var latestHistory = histories.OrderByDescending(x => x.ExecutionTime).FirstOrDefault();

            if (latestHistory == null)
            {
                return;
            }

            // When no device matches, device is null and the site and customer lookups compare
            // against null, so no entry with a non-null id matches and the names passed on are
            // null.
            var device = devices.FirstOrDefault(x => x.I3D == latestHistory.DeviceI3D);
            var site = customerSites.FirstOrDefault(x => x.I3D == device?.CustomerSiteI3D);
            var customer = customers.FirstOrDefault(x => x.I3D == device?.CustomerI3D);

            LatestHistory = new WindowsUpdateHistoryModel(latestHistory, customer?.Name, site?.Name,
                device?.DeviceClass, device?.ShortName);

            // Each record repeats the same three linear lookups, so the latest record appears in
            // both properties with identically resolved names.
            foreach (var history in histories)
            {
                var historyDevice = devices.FirstOrDefault(x => x.I3D == history.DeviceI3D);
                var historySite = customerSites.FirstOrDefault(x => x.I3D == historyDevice?.CustomerSiteI3D);
                var historyCustomer = customers.FirstOrDefault(x => x.I3D == historyDevice?.CustomerI3D);

                AllHistoryEntries.Add(new WindowsUpdateHistoryModel(history, historyCustomer?.Name,
                    historySite?.Name, historyDevice?.DeviceClass, historyDevice?.ShortName));
            }
        }


        public WindowsUpdateHistoryModel LatestHistory
        {
                            get => _latestHistory;
                set => Set(ref _latestHistory, value);
        }

        public ObservableCollection<WindowsUpdateHistoryModel> AllHistoryEntries
        {
                            get => _allHistoryEntries;
                set => Set(ref _allHistoryEntries, value);
        }
    }
}
