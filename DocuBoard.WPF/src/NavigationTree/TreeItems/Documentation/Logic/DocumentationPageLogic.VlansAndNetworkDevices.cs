/*
 * Loads one customer's network data from the asset management network service and flattens it into
 * table rows. Each row is an ExpandoObject returned as a list of objects. Each method resolves the
 * service through IoC on every call and filters by a single customer id with full information
 * loaded. A service error is returned as an error Result carrying the service message, and the
 * rows built so far are discarded. GetVlans needs two service calls in order, because the VLAN
 * rows are built with the customer's public networks.
 */
using Caliburn.Micro;
using Castle.Core.Internal;
using Bradefen.Interfaces.BL;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Network.Filter;
using DocuBoard.Contracts.NetworkManagement;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.NetworkManagement.Overview.Content.IPListOverview;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.NetworkManagement.VLan;
using Zenvirix.MVVM.Util.Util.Extensions;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using System.Threading.Tasks;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.Documentation.Logic
{
    public sealed partial class DocumentationPageLogic : Bradefen.Controls.Documentation.IDocumentationPageLogic
    {
        /// <summary>
        /// Builds one row for each VLAN that has no IPs, and otherwise one row for each IP that is
        /// kept. For example, VLAN A with three IPs, where only the third has a public address,
        /// gives two rows: A with the first IP, then a row with an empty VLan cell and the third
        /// IP.
        /// </summary>
        private async Task<Result<List<object>>> GetVlans(int customerI3D)
        {
            var vlansResult = await IoC.Get<IAssetManagementNetworkService>().GetVLansByFilter(new AssetManagementVLanFilter
            {
                CustomerI3Ds = customerI3D.ObjectToList(),
                LoadAllInformation = true
            });

            // Returning here means the public networks are never requested when the VLAN load
            // fails.
            if (vlansResult.IsError)
            {
                return Result<List<object>>.AsError(vlansResult.Message);
            }

            // The public network list is passed whole into every VLanIPModel, together with one
            // VLAN IP.
            var publicNetworksResult = await IoC.Get<IAssetManagementNetworkService>().GetPublicNetworksByFilter(new AssetManagementPublicNetworkFilter
            {
                CustomerI3Ds = customerI3D.ObjectToList(),
                LoadAllInformation = true
            });

            if (publicNetworksResult.IsError)
            {
                return Result<List<object>>.AsError(publicNetworksResult.Message);
            }

            var vlans = new List<dynamic>();

            foreach (var vlanDTO in vlansResult.Data)
            {
                // A VLAN whose IP list is null or empty still gets a row, so it is listed with
                // empty text in the other columns.
                if (vlanDTO.VLanIPs.IsNullOrEmpty())
                {
                    dynamic expObject = new ExpandoObject();
                    expObject.VLan = vlanDTO.Name;
                    expObject.PrivateIPAddress = string.Empty;
                    expObject.PublicIPAddress = string.Empty;
                    expObject.DeviceName = string.Empty;

                    vlans.Add(expObject);
                    continue;
                }

                for (int i = 0; i < vlanDTO.VLanIPs.Count; i++)
                {
                    dynamic expObject = new ExpandoObject();
                    var vlanIPModel = new VLanIPModel(vlanDTO.VLanIPs[i], publicNetworksResult.Data);

                    // The first IP row is always kept and carries the VLAN name, so the name
                    // appears only once for its group of rows.
                    if (i == 0)
                    {
                        expObject.VLan = vlanDTO.Name;
                    }
                    else
                    {
                        expObject.VLan = string.Empty;
                        // Later IP rows without a public address are skipped, and their new
                        // ExpandoObject is dropped without being added.
                        if (vlanIPModel.PublicIpAddress.IsNullOrEmpty())
                        {
                            continue;
                        }
                    }

                    expObject.PrivateIPAddress = vlanIPModel.PrivateIpAddress;
                    expObject.PublicIPAddress = vlanIPModel.PublicIpAddress;

                    // A null Device gives an empty device name instead of an exception.
                    if (vlanIPModel.Device != null)
                    {
                        expObject.DeviceName = vlanIPModel.Device.DeviceName;
                    }
                    else
                    {
                        expObject.DeviceName = string.Empty;
                    }

                    vlans.Add(expObject);
                }
            }

            // The rows are converted to object so they fit the List<object> in the result type.
            return Result<List<object>>.AsSuccess(vlans.Cast<object>().ToList());
        }

        /// <summary>
        /// Builds one row per network device, with its IP addresses and VLAN names each joined into
        /// one comma-separated string.
        /// </summary>
        private async Task<Result<List<object>>> GetNetworkDevices(int customerI3D)
        {
            var networkDevicesResult = await IoC.Get<IAssetManagementNetworkService>().GetNetworkDevicesByFilter(new AssetManagementNetworkDeviceFilter
            {
                CustomerI3Ds = customerI3D.ObjectToList(),
                LoadAllInformation = true
            });

            if (networkDevicesResult.IsError)
            {
                return Result<List<object>>.AsError(networkDevicesResult.Message);
            }

            var networkDevices = new List<dynamic>();

            foreach (var networkDeviceDTO in networkDevicesResult.Data)
            {
                dynamic expObject = new ExpandoObject();

                expObject.Name = networkDeviceDTO.Name;
                expObject.Kind = networkDeviceDTO.DeviceKind;
                expObject.MACAddress = networkDeviceDTO.MacAddress;

                // EmptyIfNull lets a null IP collection take the empty-string branch, just like an
                // empty one. Addresses a and b become "a, b".
                if (networkDeviceDTO.IPAddresses.EmptyIfNull().Any())
                {
                    expObject.IPAdresses = string.Join(", ", networkDeviceDTO.IPAddresses);
                }
                else
                {
                    expObject.IPAdresses = string.Empty;
                }

                // Only VLAN names are shown. A null VLan collection gives an empty string, just as
                // an empty collection does.
                if (networkDeviceDTO.VLans.EmptyIfNull().Any())
                {
                    expObject.VLans = string.Join(", ", networkDeviceDTO.VLans.Select(x => x.Name));
                }
                else
                {
                    expObject.VLans = string.Empty;
                }

                networkDevices.Add(expObject);
            }

            return Result<List<object>>.AsSuccess(networkDevices.Cast<object>().ToList());
        }

        /// <summary>
        /// Returns only success results, with one row for each entry that CreateIPInformations
        /// yields. The rows keep that entry order.
        /// </summary>
        private async Task<Result<List<object>>> GetIPOverview(int customerI3D)
        {
            var ipInformations = await CreateIPInformations(customerI3D);

            var ipOverviewRows = new List<dynamic>();

            foreach (var ipInformationsModel in ipInformations)
            {
                dynamic expObject = new ExpandoObject();

                expObject.IPAddress = ipInformationsModel.IPAddress;
                expObject.DeviceName = ipInformationsModel.DeviceName;
                expObject.MACAddress = ipInformationsModel.MACAddress;
                expObject.Domain = ipInformationsModel.Domain;
                expObject.Dienstleister = ipInformationsModel.Vendor;
                expObject.Notiz = ipInformationsModel.Note;
                // A null CustomType falls back to a localized default option string.
                expObject.CustomType = ipInformationsModel.CustomType ?? LanguageKeyHelper.GetPluginString_DataGrid_Option_Option();
                expObject.CreatedAt = ipInformationsModel.CreatedAt;
                expObject.FoundAt = ipInformationsModel.FoundAt;

                // Maps the device kind to a localized label. Any kind not listed here gets an
                // empty string.
                switch (ipInformationsModel.IpDeviceKind)
                {
                    case IpDeviceKind.WindowsDevice:
                        expObject.Kind = LanguageKeyHelper.GetPluginString_DataGrid_Device_Windows();
                        break;

                    case IpDeviceKind.MacDevice:
                        expObject.Kind = LanguageKeyHelper.GetPluginString_DataGrid_Device_Mac();
                        break;

                    case IpDeviceKind.LinuxDevice:
                        expObject.Kind = LanguageKeyHelper.GetPluginString_DataGrid_Device_Linux();
                        break;

                    case IpDeviceKind.NetworkDevice:
                        expObject.Kind = LanguageKeyHelper.GetPluginString_DataGrid_Device_NetworkDevice();
                        break;

                    case IpDeviceKind.SnmpDevice:
                        expObject.Kind = LanguageKeyHelper.GetPluginString_DataGrid_Device_SnmpDevice();
                        break;

                    case IpDeviceKind.SwitchDevice:
                        expObject.Kind = LanguageKeyHelper.GetPluginString_DataGrid_Device_Switch();
                        break;

                    case IpDeviceKind.NetworkDiscoveryObject:
                        expObject.Kind = LanguageKeyHelper.GetPluginString_DataGrid_Device_NetworkDiscoveryObject();
                        break;

                    default:
                        expObject.Kind = string.Empty;
                        break;
                }

                ipOverviewRows.Add(expObject);
            }

            return Result<List<object>>.AsSuccess(ipOverviewRows.Cast<object>().ToList());
        }
    }
}
