/*
 * Builds a table of Active Directory users linked to the customer's devices, reading the link from
 * custom category values that hold a user's SID. The method loads, in order, the category columns,
 * then the devices, Microsoft 365 servers, SNMP devices and custom inventories, then the category
 * values for all those objects, then the AD users. Any failed lookup returns its error at once,
 * and no later lookup is made. Each category value that matches a user becomes one row with
 * AdUser, Server and DeviceClass, filled from the object list that its column's kind points to.
 */
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using System.Threading.Tasks;
using Caliburn.Micro;
using Bradefen.Controls.Documentation;
using Bradefen.Data.WebServices.Monitoring.Helper;
using Bradefen.Interfaces.BL;
using Bradefen.Interfaces.CustomCategory;
using Bradefen.Interfaces.CustomCategory.Filter;
using Bradefen.Interfaces.Monitoring.Inventories;
using Bradefen.Interfaces.Monitoring.Nable.Assets;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring;
using TaldaLia.Bradefen.WebServices.RestRequests;
using DocuBoard.Contracts.Bradefen;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.Documentation.Logic;

public sealed partial class DocumentationPageLogic : IDocumentationPageLogic
{
    /// <summary>
    ///     Erzeugt eine Ergebnis-Liste mit zugeordneten Benutzern und Geräten des Kunden (direkt über AD impotiert)
    /// </summary>
    /// <param name="customerI3D">Kunden ID</param>
    private async Task<Result<List<object>>> GetAdUserToDevices(int customerI3D)
    {
        // Only columns for these six object kinds are requested, so the Sql, Rds and Application
        // cases further down can only be reached if the service returns other kinds.
        var columnResult = await IoC.Get<IAssetManagementCustomCategoryService>().GetAssetManagementCustomCategoryColumnsByFilter(
            new AssetManagementCustomCategoryColumnFilter
            {
                ObjectKinds = new List<AssetManagementCustomCategoryObjectKind>
                {
                    AssetManagementCustomCategoryObjectKind.ServerMicrosoft365, AssetManagementCustomCategoryObjectKind.ServerLocal,
                    AssetManagementCustomCategoryObjectKind.ServerAzure, AssetManagementCustomCategoryObjectKind.SnmpDevice,
                    AssetManagementCustomCategoryObjectKind.Device, AssetManagementCustomCategoryObjectKind.CustomDevice
                }
            });
        if (columnResult.IsError) return Result<List<object>>.AsError(columnResult.Message);

        var deviceResults = await IoC.Get<IAssetManagementServerService>().GetAssetManagementDeviceByFilter(
            new AssetManagementDeviceFilter {CustomerI3D = customerI3D});
        if (deviceResults.IsError) return Result<List<object>>.AsError(deviceResults.Message);

        var exchangeServerResults = await IoC.Get<IAssetManagementServerService>().GetAllAssetManagementExServerByCustomer(customerI3D);
        if (exchangeServerResults.IsError) return Result<List<object>>.AsError(exchangeServerResults.Message);

        var snmpDeviceResults = await IoC.Get<IAssetManagementSnmpService>().GetAllAssetManagementSnmpDetailByFilter(
            new GetAllAssetManagementSNMPDetailByCustomerRequest
            {
                Filter = new AssetManagementSNMPDetailFilter {CustomerI3Ds = new int?(customerI3D).ObjectToList()},
                LoadInfo = new AssetManagementSNMPDetailLoadInfo()
            });
        if (snmpDeviceResults.IsError) return Result<List<object>>.AsError(snmpDeviceResults.Message);

        // The empty filter loads every custom device category, and those category IDs then narrow
        // the custom inventories to device categories.
        var customDeviceCategoryResult = await IoC.Get<IAssetManagementCustomDeviceService>().GetCustomDeviceCategories(
            new CustomDeviceCategoryFilter());
        if (customDeviceCategoryResult.IsError) return Result<List<object>>.AsError(customDeviceCategoryResult.Message);

        var customInventoryResult = await IoC.Get<IAssetManagementCustomInventoryService>().GetCustomInventoriesByFilter(
            new AssetManagementCustomInventoryFilter
            {
                CustomerI3D = customerI3D, CategoryI3Ds = customDeviceCategoryResult.Data.Select(x => x.I3D).ToList()
            });
        if (customInventoryResult.IsError) return Result<List<object>>.AsError(customInventoryResult.Message);

        // IDs from all four sources go into one list with no marker of their source. Later, the
        // column's object kind decides which list a value's ObjectI3D is looked up in.
        var objectIds = new List<int>();
        objectIds.AddRange(deviceResults.Data.Result.Select(x => x.I3D));
        objectIds.AddRange(exchangeServerResults.Data.Select(x => x.I3D));
        objectIds.AddRange(snmpDeviceResults.Data.Select(x => x.I3D));
        objectIds.AddRange(customInventoryResult.Data.Select(x => x.I3D));

        // If no columns came back, an empty ID list is sent instead of failing on a null.
        var columnIds = columnResult.Data.EmptyIfNull().Select(x => x.I3D).ToList();
        var dataResult = await IoC.Get<IAssetManagementCustomCategoryService>().GetAssetManagementCustomCategoryDatasByFilter(
            new AssetManagementCustomCategoryDataFilter {ObjectI3Ds = objectIds, ColumnI3Ds = columnIds});
        if (dataResult.IsError) return Result<List<object>>.AsError(dataResult.Message);

        // Like every lookup above, an error here is checked before adUsers.Data is read in
        // the loop below.
        var adUsers = await IoC.Get<IAssetManagementAdServerService>().GetAllAssetManagementAdUserByCustomer(customerI3D);
        if (adUsers.IsError) return Result<List<object>>.AsError(adUsers.Message);

        var list = new List<dynamic>();
        // Each entry is one column value for one object. An object with several matching values
        // yields several rows.
        foreach (var data in dataResult.Data)
        {
            // The value is compared with the user's Objectsid, so only values that hold a known
            // user SID go on. The first user with that SID is used.
            var user = adUsers.Data.FirstOrDefault(x => x.Objectsid == data.Value);
            if (user == null) continue;

            // Stays null when the value's column is not among the loaded columns, and then no row
            // is added.
            var kind = columnResult.Data.FirstOrDefault(x => x.I3D == data.ColumnI3D)?.ObjectKind;

            // Created before the kind is checked, so it is dropped unused when the kind is skipped
            // or matches no case.
            dynamic item = new ExpandoObject();

            if (kind != null)
            {
                // Kinds without a case fall out of the switch, and nothing is added for them.
                switch (kind.Value)
                {
                    // Here continue skips to the next category value in the foreach loop and does
                    // not just leave the switch.
                    case AssetManagementCustomCategoryObjectKind.Sql:
                        continue;
                    case AssetManagementCustomCategoryObjectKind.Rds:
                        continue;
                    case AssetManagementCustomCategoryObjectKind.Application:
                        continue;
                    case AssetManagementCustomCategoryObjectKind.Device:
                        // Devices, Azure servers and local servers are all found in the same
                        // device list by ObjectI3D. Example: a value on object 42 in a Device
                        // column gives the row Server = ShortName and DeviceClass = DeviceClass of
                        // device 42.
                        var device = deviceResults.Data.Result.FirstOrDefault(x => x.I3D == data.ObjectI3D);
                        item.AdUser = user.Name;
                        item.Server = device.ShortName;
                        item.DeviceClass = device.DeviceClass;

                        list.Add(item);
                        break;
                    case AssetManagementCustomCategoryObjectKind.ServerAzure:
                        var azureServer = deviceResults.Data.Result.FirstOrDefault(x => x.I3D == data.ObjectI3D);
                        item.AdUser = user.Name;
                        item.Server = azureServer.ShortName;
                        item.DeviceClass = azureServer.DeviceClass;

                        list.Add(item);
                        break;
                    case AssetManagementCustomCategoryObjectKind.ServerLocal:
                        var localServer = deviceResults.Data.Result.FirstOrDefault(x => x.I3D == data.ObjectI3D);
                        item.AdUser = user.Name;
                        item.Server = localServer.ShortName;
                        item.DeviceClass = localServer.DeviceClass;

                        list.Add(item);
                        break;
                    case AssetManagementCustomCategoryObjectKind.SnmpDevice:
                        // SNMP objects have no device class of their own, so every SNMP row gets
                        // the fixed SnmpDeviceClass label, with the device name as Server.
                        var snmpDevice = snmpDeviceResults.Data.FirstOrDefault(x => x.I3D == data.ObjectI3D);
                        item.AdUser = user.Name;
                        item.Server = snmpDevice.DeviceName;
                        item.DeviceClass = SnmpDeviceClass;

                        list.Add(item);
                        break;
                    case AssetManagementCustomCategoryObjectKind.ServerMicrosoft365:
                        // Microsoft 365 objects come from the Exchange server list, and their rows
                        // are labelled with the Exchange server constant.
                        var exchange = exchangeServerResults.Data.FirstOrDefault(x => x.I3D == data.ObjectI3D);
                        item.AdUser = user.Name;
                        item.Server = exchange.Name;
                        item.DeviceClass = GarteRexConstants.ExchangeServer;

                        list.Add(item);
                        break;
                    case AssetManagementCustomCategoryObjectKind.CustomDevice:
                        // Custom devices are looked up in the inventories loaded for the
                        // customer's device categories, and each row gets the custom device
                        // constant.
                        var customInventory =
                            customInventoryResult.Data.FirstOrDefault(x => x.I3D == data.ObjectI3D);
                        item.AdUser = user.Name;
                        item.Server = customInventory.Name;
                        item.DeviceClass = GarteRexConstants.CustomDevice;

                        list.Add(item);
                        break;
                }
            }
        }

        // The dynamic rows are cast to object so they fit the Result<List<object>> return type.
        return Result<List<object>>.AsSuccess(list.Cast<object>().ToList());
    }
}
