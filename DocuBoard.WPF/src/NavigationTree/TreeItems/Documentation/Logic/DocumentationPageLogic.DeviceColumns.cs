/*
 * Builds display rows for a customer's asset devices by turning each device into a dynamic object
 * and attaching extra columns from several services. The columns come from OS data, logical
 * drives, network adapters, remote-access information, permanent login tokens and customer sites,
 * fetched one after another. Each section checks its own result, so a failed lookup leaves its
 * columns out or empty but does not stop the others. The enriched rows then pass through note
 * loading, and that call's list is returned.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using System.Threading.Tasks;
using Caliburn.Micro;
using Bradefen.Controls.Documentation;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Interfaces;
using Bradefen.Interfaces.BL;
using Bradefen.Interfaces.Monitoring.PermanentToken;
using TaldaLia.Bradefen.WebServices.Entities.CustomerArea;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.PermanentToken;
using TaldaLia.Bradefen.WebServices.Entities.Sales.Customers;
using TaldaLia.Bradefen.WebServices.Entities.SupRemo;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.ZenvirixAgent;
using DocuBoard.Contracts.SupRemo;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.Documentation.Logic
{
    public sealed partial class DocumentationPageLogic : IDocumentationPageLogic
    {
        /// <summary>
        /// Returns rows in the same order as the given devices, one per device, unless note loading
        /// changes the list.
        /// </summary>
        private async Task<Result<List<object>>> AddColumnsToDevices(int customerI3D, List<AssetManagementDeviceDTO> devices)
        {
            // ExpandoObject rows let the sections below add properties that the DTO type does not
            // declare.
            var allDevicesExpando = devices.Select(device =>device.ToExpandoObject()).ToList();

            //OS
            var osInfo = await IoC.Get<IAssetManagementServerService>().GetAssetManagementOsByCustomerId(customerI3D);
            if (!osInfo.IsError)
            {
                foreach (dynamic device in allDevicesExpando)
                {
                    // The Version column gets the reported OS text, Details gets the OS version
                    // and SerialNumber gets the architecture, each joined with ", " over all OS
                    // entries for the device, so two entries "A" and "B" give "A, B".
                    device.Version =
                        string.Join(", ", osInfo.Data.Where(os => os.DeviceI3D == device.I3D).Select(os => os.ReportedOS).ToList()) ?? "";
                    device.Details =
                        string.Join(", ", osInfo.Data.Where(os => os.DeviceI3D == device.I3D).Select(os => os.Version).ToList()) ?? "";
                    device.SerialNumber =
                        string.Join(", ", osInfo.Data.Where(os => os.DeviceI3D == device.I3D).Select(os => os.OSArchitecture).ToList()) ?? "";
                }
            }

            //DevicesAndOS
            var logicalDevicesResult = await IoC.Get<IAssetManagementServerService>().GetAssetManagementLogicalDeviceByCustomerId(customerI3D);
            if (!logicalDevicesResult.IsError)
            {
                foreach (dynamic device in allDevicesExpando)
                {
                    // Only drives whose two capacities are both non-blank are summed. Non-blank
                    // values must still be integer text, or long.Parse throws.
                    var deviceDrives = logicalDevicesResult.Data
                    .Where(drive
                    => drive.DeviceI3D == device.I3D
                    && !string.IsNullOrWhiteSpace(drive.MaxCapacity)
                    && !string.IsNullOrWhiteSpace(drive.FreeCapacity))
                    .ToList();

                    // Each drive is divided by ByteToGbMultiplier before summing, so a remainder
                    // is dropped per drive rather than once for the total.
                    var maxCapacityGb = deviceDrives.Sum(drive => long.Parse(drive.MaxCapacity) / ByteToGbMultiplier);
                    var freeCapacityGb = deviceDrives.Sum(drive => long.Parse(drive.FreeCapacity) / ByteToGbMultiplier);

                    // Both capacity columns use the same HDMaximalDouble format resource.
                    device.MaxCapacity = string.Format(Resources.DocumentationPageResource.HDMaximalDouble, maxCapacityGb);
                    device.FreeCapacity = string.Format(Resources.DocumentationPageResource.HDMaximalDouble, freeCapacityGb);
                }
            }

            //Netzwerkkarten
            var networkAdaptersResult = await IoC.Get<IAssetManagementServerService>().GetAllAssetManagementNetworkAdapterByCustomer(customerI3D);
            if (!networkAdaptersResult.IsError)
            {
                foreach (dynamic device in allDevicesExpando)
                {
                    // Only adapters with a non-blank IPAddress are joined into the IPAddress
                    // column.
                    device.IPAddress = string.Join(", ", networkAdaptersResult.Data
                        .Where(networkAdapter
                        => networkAdapter.DeviceI3D == device.I3D
                        && !string.IsNullOrWhiteSpace(networkAdapter.IPAddress))
                        .Select(networkAdapter => networkAdapter.IPAddress)
                        .ToList()) ?? "";
                }
            }

            //RemoteInformation
            var remoteInformation = await IoC.Get<ISupRemoService>().GetSupRemoInformation(new Bradefen.Interfaces.SupRemo.SupRemoInformationFilter
            {
                DeviceI3Ds = devices.Select(x => x.I3D).ToList()
            });
            if (!remoteInformation.IsError)
            {
                foreach (dynamic device in allDevicesExpando)
                {
                    // SupRemoID takes only the first matching entry and is null when the device
                    // has none. SupRemoVersion joins every match.
                    device.SupRemoID =
                        remoteInformation.Data.FirstOrDefault(x => x.DeviceI3D == device.I3D)?.RemoteID;
                    device.SupRemoVersion =
                        string.Join(", ", remoteInformation.Data.Where(x => x.DeviceI3D == device.I3D).Select(x => x.Version)
                            .ToList()) ?? "";
                }
            } else
            {
                // Unlike the other sections, an error here still adds both properties as empty
                // strings.
                foreach (dynamic device in allDevicesExpando)
                {
                    device.SupRemoID = "";
                    device.SupRemoVersion = "";
                }
            }

            //TokenInformation
            var permanentLoginTokens = await IoC.Get<IZenvirixAgentService>().GetPermanentLoginTokens(new Bradefen.Interfaces.Monitoring.PermanentToken.PermanentLoginTokenFilter
            {
                DeviceGuids = devices.Select(x => x.DeviceGuid ?? Guid.Empty).ToList()
            });

            // Like the OS, drive, adapter and remote sections, this loop checks IsError
            // before reading permanentLoginTokens.Data.
            if (!permanentLoginTokens.IsError)
            {
                foreach (dynamic device in allDevicesExpando)
                {
                    // The match compares the token's guid with the row's own DeviceGuid value,
                    // which the expando carries over from the DTO.
                    device.AppVersion =
                        string.Join(", ", permanentLoginTokens.Data.Where(x => x.DeviceGuid == device.DeviceGuid).Select(x => x.ApplicationVersion)
                            .ToList()) ?? "";
                }
            }

            //SiteName
            var customerSite = await IoC.Get<ICustomerSiteService>().GetCustomerSites(new CustomerSiteFilter
            {
                SiteI3Ds = devices.Where(x => x.CustomerSiteI3D.HasValue).Select(x => x.CustomerSiteI3D ?? -1).ToList(),
            });
            // This loop runs even when the site call failed. A null Data then gives the fallback
            // name "(Nicht definiert)".
            foreach (dynamic device in allDevicesExpando)
            {
                // The row's site id is read from the original DTO, matched by I3D. A device
                // without a site matches no site and gets the fallback name.
                AssetManagementDeviceDTO deviceInfo = devices.FirstOrDefault(x => x.I3D == device.I3D);
                if (deviceInfo != null)
                {
                    device.SiteName = customerSite.Data?.FirstOrDefault(x => x.I3D == deviceInfo.CustomerSiteI3D)?.Name ?? "(Nicht definiert)";
                }
            }

            //Notes
            List<object> devicesWithNotes = await LoadNotes(allDevicesExpando.Cast<object>().ToList(), BradefenObjectKindNumeric.Computer, customerI3D);

            // The result is always a success. Failed sections only show up as missing or empty
            // columns.
            return Result<List<object>>.AsSuccess(devicesWithNotes);
        }
    }
}
