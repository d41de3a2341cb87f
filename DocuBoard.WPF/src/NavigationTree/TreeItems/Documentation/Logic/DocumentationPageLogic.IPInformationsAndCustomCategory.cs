/*
 * Gathers, for one customer, a sorted list of IP address entries from several asset-management
 * services, and loads that customer's custom category data for one object kind.
 * CreateIPInformations starts six service requests together and waits for all of them. It then
 * turns Windows, Mac and Linux adapters, SNMP devices, network discovery objects and network
 * devices into IPInformationModel entries and sorts them by address. GetCustomCategory loads
 * column definitions first, drops binary columns, then queries data for the remaining columns. It
 * returns an error result when either query fails or no columns remain. Services are resolved
 * through Caliburn.Micro's IoC.Get on each call.
 */
using Caliburn.Micro;
using Bradefen.Controls.Documentation;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Monitoring.Helper;
using Bradefen.Interfaces.BL;
using Bradefen.Interfaces.CustomCategory;
using Bradefen.Interfaces.CustomCategory.Filter;
using TaldaLia.Bradefen.WebServices.Entities;
using TaldaLia.Bradefen.WebServices.Entities.CustomCategory;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Network.DTOs;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Network.Filter;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.NetworkDiscovery;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.Bradefen.Inventory;
using DocuBoard.Contracts.NetworkManagement;
using DocuBoard.Logging;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.NetworkManagement.Overview.Content.IPListOverview;
using Zenvirix.Controls.Helper;
using Zenvirix.MVVM.Util;
using Zenvirix.MVVM.Util.Util.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.Documentation.Logic
{
    public sealed partial class DocumentationPageLogic : IDocumentationPageLogic
    {
        /// <summary>
        ///     Creates the ip informations asynchronous.
        /// </summary>
        /// <param name="customerI3D">The customer I3D.</param>
        /// <returns>
        ///     <see cref="IPInformationModel" /> List.
        /// </returns>
        private async Task<List<IPInformationModel>> CreateIPInformations(int customerI3D)
        {
            // Entries from every source are appended to this one list with no deduplication, so an
            // address reported by two sources appears twice.
            var ipInformationList = new List<IPInformationModel>();

            // All six requests are started here, before any await, so they run at the same time
            // rather than one after another; the comment request uses an empty filter and is not
            // limited to the customer.
            var devicesGetTask = IoC.Get<IAssetManagementServerService>().GetAllActiveAssetManagementDevicesFromCustomer(new AssetManagementDeviceShortFilter { CustomerI3D = customerI3D });
            var snmpDeviceGetTask = IoC.Get<IAssetManagementSnmpService>().GetAllAssetManagementSnmpDetailByCustomer(customerI3D);
            var networkAdaptersGetTask = IoC.Get<IAssetManagementServerService>().GetAllAssetManagementNetworkAdapterByCustomer(customerI3D);
            var networkDeviceGetTask = IoC.Get<IAssetManagementNetworkService>().GetNetworkDevicesByFilter(new AssetManagementNetworkDeviceFilter { CustomerI3Ds = customerI3D.ObjectToList(), LoadAllInformation = true });
            var commentGetTask = IoC.Get<IAssetManagementServerService>().GetAssetManagementCommentByFilter(new AssetManagementCommentFilter());
            var networkDiscoveryGetTask = IoC.Get<IAssetManagementNetworkDiscoveryObjectService>().GetAssetManagementNetworkDiscoveryObjectsByFilter(new AssetManagementNetworkDiscoveryObjectFilter { CustomerI3Ds = customerI3D.ObjectToList() });

            // If any of the six tasks throws, awaiting WhenAll rethrows and no list is built.
            await Task.WhenAll(
                devicesGetTask,
                snmpDeviceGetTask,
                networkAdaptersGetTask,
                networkDeviceGetTask,
                commentGetTask,
                networkDiscoveryGetTask
            );

            // Every task has completed at this point, so reading Result returns at once instead of
            // blocking; only Data is read from each result.
            var devices = devicesGetTask.Result.Data;
            var snmpDevices = snmpDeviceGetTask.Result.Data;
            var networkAdapters = networkAdaptersGetTask.Result.Data;
            var networkDevices = networkDeviceGetTask.Result.Data;
            var comments = commentGetTask.Result.Data.Result;
            var networkDiscoveryObjects = networkDiscoveryGetTask.Result.Data;

            // Devices are split by comparing DeviceClass, ignoring case, with localized resource
            // texts, so the match follows the current resource values; DeviceClass must not be
            // null because Equals is called on it, and a device matching none of the three classes
            // gets no entry.
            var windowsDevices = devices.Where(x => x.DeviceClass.Equals(Localize.Windows_Workstation, StringComparison.InvariantCultureIgnoreCase) || x.DeviceClass.Equals(Localize.Windows_Server, StringComparison.InvariantCultureIgnoreCase)).ToList();
            var macDevices = devices.Where(x => x.DeviceClass.Equals(Localize.DocumentationPageLogic_CreateIPInformations_MacOSX, StringComparison.InvariantCultureIgnoreCase)).ToList();
            var linuxDevices = devices.Where(x => x.DeviceClass.Equals(Localize.DocumentationPageLogic_CreateIPInformations_Linux, StringComparison.InvariantCultureIgnoreCase)).ToList();

            // An adapter is kept only if its DeviceI3D belongs to one of the matched devices; the
            // device id list is rebuilt for each adapter tested.
            var windowsNetworkAdaptersFromDevices = networkAdapters.Where(x => windowsDevices.Select(f => f.I3D).Contains(x.DeviceI3D)).ToList();
            var macNetworkAdaptersFromDevices = networkAdapters.Where(x => macDevices.Select(f => f.I3D).Contains(x.DeviceI3D)).ToList();
            var linuxNetworkAdaptersFromDevices = networkAdapters.Where(x => linuxDevices.Select(f => f.I3D).Contains(x.DeviceI3D)).ToList();

            // Adapters with a null, empty or whitespace IPAddress are skipped before IPv4Address
            // is built from the text; the three lookups by DeviceI3D find the same device and
            // supply its name, domain and class, and the seventh argument is 0 with both time
            // arguments null.
            foreach (var networkAdapter in windowsNetworkAdaptersFromDevices.EmptyIfNull())
            {
                if (!string.IsNullOrWhiteSpace(networkAdapter.IPAddress))
                {
                    ipInformationList.Add(
                        new IPInformationModel(
                            windowsDevices.FirstOrDefault(x => x.I3D == networkAdapter.DeviceI3D)?.ShortName,
                            new IPv4Address(networkAdapter.IPAddress),
                            IpDeviceKind.WindowsDevice,
                            networkAdapter.MACAddress,
                            windowsDevices.FirstOrDefault(x => x.I3D == networkAdapter.DeviceI3D)?.Domain,
                            networkAdapter.Manufacturer,
                            0,
                            windowsDevices.FirstOrDefault(x => x.I3D == networkAdapter.DeviceI3D)?.DeviceClass,
                            networkAdapter.Description,
                            null,
                            null)
                    );
                }
            }

            // Mac adapters follow the same rules as the Windows loop and are tagged
            // IpDeviceKind.MacDevice.
            foreach (var networkAdapter in macNetworkAdaptersFromDevices.EmptyIfNull())
            {
                if (!string.IsNullOrWhiteSpace(networkAdapter.IPAddress))
                {
                    ipInformationList.Add(
                        new IPInformationModel(
                            macDevices.FirstOrDefault(x => x.I3D == networkAdapter.DeviceI3D)?.ShortName,
                            new IPv4Address(networkAdapter.IPAddress),
                            IpDeviceKind.MacDevice,
                            networkAdapter.MACAddress,
                            macDevices.FirstOrDefault(x => x.I3D == networkAdapter.DeviceI3D)?.Domain,
                            networkAdapter.Manufacturer,
                            0,
                            macDevices.FirstOrDefault(x => x.I3D == networkAdapter.DeviceI3D)?.DeviceClass,
                            networkAdapter.Description,
                            null,
                            null)
                    );
                }
            }

            // Linux adapters follow the same rules again and are tagged IpDeviceKind.LinuxDevice.
            foreach (var networkAdapter in linuxNetworkAdaptersFromDevices.EmptyIfNull())
            {
                if (!string.IsNullOrWhiteSpace(networkAdapter.IPAddress))
                {
                    ipInformationList.Add(
                        new IPInformationModel(
                            linuxDevices.FirstOrDefault(x => x.I3D == networkAdapter.DeviceI3D)?.ShortName,
                            new IPv4Address(networkAdapter.IPAddress),
                            IpDeviceKind.LinuxDevice,
                            networkAdapter.MACAddress,
                            linuxDevices.FirstOrDefault(x => x.I3D == networkAdapter.DeviceI3D)?.Domain,
                            networkAdapter.Manufacturer,
                            0,
                            linuxDevices.FirstOrDefault(x => x.I3D == networkAdapter.DeviceI3D)?.DeviceClass,
                            networkAdapter.Description,
                            null,
                            null)
                    );
                }
            }

            // SNMP devices with a blank IPAddress are skipped.
            foreach (var snmpDevice in snmpDevices.EmptyIfNull())
            {
                if (!string.IsNullOrWhiteSpace(snmpDevice.IPAddress))
                {

                    // The domain argument takes the localized ServerRackCreator_Failure text and
                    // the class argument takes a localized SNMP text; name, MAC, vendor and
                    // description come from the SNMP detail.
                    ipInformationList.Add(
                     new IPInformationModel(
                         snmpDevice.DeviceName,
                         new IPv4Address(snmpDevice.IPAddress),
                         IpDeviceKind.SnmpDevice,
                         snmpDevice.MacAddress,
                         Localize.NetworkManagement_ServerRackCreator_Failure,
                         snmpDevice.Vendor,
                         0,
                         Localize.DocumentationPageLogic_CreateIPInformations_SNMPStringProperty,
                         snmpDevice.Description,
                         null,
                         null
                        ));
                }
            }

            // Discovery objects are added without a blank-address check, and they are the only
            // source that passes its own I3D, CustomType, Note, FirstFoundAt and FoundAt into the
            // model.
            foreach (var networkDiscoverObject in networkDiscoveryObjects.EmptyIfNull())
            {
                ipInformationList.Add(
                 new IPInformationModel(
                     networkDiscoverObject.HostName,
                     new IPv4Address(networkDiscoverObject.IPv4Address),
                     IpDeviceKind.NetworkDiscoveryObject,
                     networkDiscoverObject.MacAddress,
                     networkDiscoverObject.Domain,
                     networkDiscoverObject.Vendor,
                     networkDiscoverObject.I3D,
                     networkDiscoverObject.CustomType,
                     networkDiscoverObject.Note,
                     networkDiscoverObject.FirstFoundAt,
                     networkDiscoverObject.FoundAt
                    ));
            }

            // A network device yields one entry per address in IPAddresses, all sharing its name,
            // MAC, DeviceKind and description; a device with two addresses gives two entries, and
            // one with a null or empty address list gives none.
            foreach (var networkDevice in networkDevices.EmptyIfNull())
            {
                foreach (var networkDeviceIpAddress in networkDevice.IPAddresses.EmptyIfNull())
                {
                    // Both the domain and vendor arguments take the localized
                    // ServerRackCreator_Failure text, and no blank check is applied to the
                    // address.
                    ipInformationList.Add(
                        new IPInformationModel(
                            networkDevice.Name,
                            new IPv4Address(networkDeviceIpAddress),
                            IpDeviceKind.NetworkDevice,
                            networkDevice.MacAddress,
                            Localize.NetworkManagement_ServerRackCreator_Failure,
                            Localize.NetworkManagement_ServerRackCreator_Failure,
                            0,
                            networkDevice.DeviceKind,
                            networkDevice.Description,
                            null,
                            null
                        ));
                }
            }

            // Sorting uses the default comparer of IPv4Address; OrderBy is stable, so equal
            // addresses keep the order in which they were added: Windows, Mac, Linux, SNMP,
            // discovery objects, then network devices.
            return ipInformationList.OrderBy(x => x.IPAddress).ToList();
        }

        /// <summary>
        /// Get all custom category by given parameters
        /// </summary>
        /// <param name="objectKind"></param>
        /// <param name="customerI3D"></param>
        /// <returns>The custom category data as objects. If an error occurred or no columns exist, an error result</returns>
        private async Task<Result<List<object>>> GetCustomCategory(AssetManagementCustomCategoryObjectKind objectKind, int customerI3D)
        {
            // Only columns whose object kind equals objectKind are requested; customerI3D is not
            // used until the data query.
            var columnsResult = await IoC.Get<IAssetManagementCustomCategoryService>().GetAssetManagementCustomCategoryColumnsByFilter(new AssetManagementCustomCategoryColumnFilter { ObjectKinds = new List<AssetManagementCustomCategoryObjectKind> { objectKind } });
            // On failure the service message is logged together with a localized database error
            // text, and the caller gets a localized error result without the service message.
            if (columnsResult.IsError)
            {
                DocuBoardLogging.DocuBoardBllLogger.Error(Localize.DocumentationPageLogic_GetServerRackImage_ErrorWhileGettingDataFromDB + Environment.NewLine + columnsResult.Message);
                return Result<List<object>>.AsError(LocalizedStrings.DocumentationPageLogic_GetServerRackImage_EsKonntenKeineDatenGeladenWerden);
            }

            // Columns of type Data_Binary_Objects are removed, so binary values are never
            // requested; a null column list is treated as empty.
            var columns = columnsResult.Data.EmptyIfNull().Where(x => x.DataKind != AssetManagementCustomCategoryFieldType.Data_Binary_Objects).ToList();
            // When no usable columns remain, the same error text as for a failed query is returned
            // and nothing is logged, so the caller cannot tell the two cases apart.
            if (!columns.Any()) return Result<List<object>>.AsError(LocalizedStrings.DocumentationPageLogic_GetServerRackImage_EsKonntenKeineDatenGeladenWerden);

            // Data is filtered by two lists: ObjectI3Ds holds just customerI3D and ColumnI3Ds
            // holds the I3D of every remaining column, so the query only asks for values in
            // non-binary columns.
            var customCategoryDataResult = await IoC.Get<IAssetManagementCustomCategoryService>().GetAssetManagementCustomCategoryDatasByFilter(new AssetManagementCustomCategoryDataFilter { ObjectI3Ds = customerI3D.ObjectToList(), ColumnI3Ds = columns.Select(x => x.I3D).ToList() });
            // The data result is checked for an error before its Data is cast, and an error is
            // returned to the caller as an error result.
            if (customCategoryDataResult.IsError)
            {
                DocuBoardLogging.DocuBoardBllLogger.Error(Localize.DocumentationPageLogic_GetServerRackImage_ErrorWhileGettingDataFromDB + Environment.NewLine + customCategoryDataResult.Message);
                return Result<List<object>>.AsError(LocalizedStrings.DocumentationPageLogic_GetServerRackImage_EsKonntenKeineDatenGeladenWerden);
            }
            // Each data item is exposed as object through Cast, keeping the order the service
            // returned.
            return Result<List<object>>.AsSuccess(customCategoryDataResult.Data.Cast<object>().ToList());
        }
    }
}
