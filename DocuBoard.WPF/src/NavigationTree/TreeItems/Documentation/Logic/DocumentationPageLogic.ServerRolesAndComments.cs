/*
 * Gathers a customer's DNS, IIS and SQL server rows, DNS zones, DHCP subnets and server comments
 * for the documentation page, each returned as a Result wrapping a list of object. Each method
 * resolves its service through Caliburn.Micro's IoC container on every call and turns a service
 * error into an error result. The list getters turn null data into an empty success. Server lists
 * go through LoadNotes with their object kind, while zones and subnets become ExpandoObjects so
 * that display fields can hold strings. The comment getters pair each comment with the matching
 * server's name, and no method depends on another having run first.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using System.Threading.Tasks;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Monitoring.Helper;
using Bradefen.Interfaces;
using Bradefen.Interfaces.BL;
using Caliburn.Micro;
using Bradefen.Controls.Documentation;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Resources;
using Zenvirix.MVVM.Util.Util.Extensions;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.Documentation.Models;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.Documentation.Logic
{
    public sealed partial class DocumentationPageLogic : IDocumentationPageLogic
    {
        /// <summary>
        /// Returns the customer's DNS servers as objects after passing them through LoadNotes
        /// tagged with the DNS server object kind; an error from the service becomes an error
        /// result carrying the same message.
        /// </summary>
        private async Task<Result<List<object>>> GetDnsServers(int customerI3D)
        {
            var dnsServerResult = await IoC.Get<IAssetManagementServerService>().GetAllAssetManagementDnsServerByCustomer(customerI3D);
            if (dnsServerResult.IsError)
            {
                return Result<List<object>>.AsError(dnsServerResult.Message);
            }

            // A successful call with no data yields an empty list rather than an error, so callers
            // can treat "nothing found" and "empty" the same way.
            if (dnsServerResult.Data == null)
            {
                return Result<List<object>>.AsSuccess(new List<object>());
            }

            // The typed DTOs are cast to object before LoadNotes so all three server getters can
            // share it; its result is materialized with ToList before being wrapped.
            var dnsServerObjects = (await LoadNotes(dnsServerResult.Data.Cast<object>().ToList(), BradefenObjectKindNumeric.AssetManagementDnsServer, customerI3D)).ToList();
            return Result<List<object>>.AsSuccess(dnsServerObjects);
        }
        /// <summary>
        /// Same flow as GetDnsServers, but against the IIS service and the IIS server object kind.
        /// </summary>
        private async Task<Result<List<object>>> GetIisServers(int customerI3D)
        {
            var iisServerResult = await IoC.Get<IAssetManagementIisServerService>().GetAllAssetManagementIisServerByCustomer(customerI3D);

            if (iisServerResult.IsError)
            {
                return Result<List<object>>.AsError(iisServerResult.Message);
            }

            if (iisServerResult.Data == null)
            {
                return Result<List<object>>.AsSuccess(new List<object>());
            }

            var iisServerObjects = (await LoadNotes(iisServerResult.Data.Cast<object>().ToList(), BradefenObjectKindNumeric.AssetManagementIISServer, customerI3D)).ToList();
            return Result<List<object>>.AsSuccess(iisServerObjects);
        }
        /// <summary>
        /// Same flow as GetDnsServers, but against the SQL server service and the SQL server object
        /// kind.
        /// </summary>
        private async Task<Result<List<object>>> GetSqlServers(int customerI3D)
        {
            var sqlServerServiceResult = await IoC.Get<IAssetManagementSqlServerService>().GetAllAssetManagementSqlServerByCustomer(customerI3D);
            if (sqlServerServiceResult.IsError)
            {
                return Result<List<object>>.AsError(sqlServerServiceResult.Message);
            }

            if (sqlServerServiceResult.Data == null)
            {
                return Result<List<object>>.AsSuccess(new List<object>());
            }

            var sqlServerObjects = (await LoadNotes(sqlServerServiceResult.Data.Cast<object>().ToList(), BradefenObjectKindNumeric.AssetManagementSQLServer, customerI3D)).ToList();
            return Result<List<object>>.AsSuccess(sqlServerObjects);
        }
        /// <summary>
        /// Builds DNS zone rows for every DNS server the customer owns. If any single zone lookup
        /// fails, the whole call fails. A zone lookup that returns null data is skipped.
        /// </summary>
        private async Task<Result<List<object>>> GetDnsZones(int customerI3D)
        {
            var dnsServerServiceResult = await IoC.Get<IAssetManagementServerService>().GetAllAssetManagementDnsServerByCustomer(customerI3D);
            if (dnsServerServiceResult.IsError) { return Result<List<object>>.AsError(dnsServerServiceResult.Message); }
            if (dnsServerServiceResult.Data == null) { return Result<List<object>>.AsSuccess(new List<object>()); }

            // Server IDs are taken up front, and zones are then fetched one server at a time and
            // awaited sequentially, so a customer with N DNS servers costs N+1 service calls.
            var dnsServerIds = dnsServerServiceResult.Data.Select(x => x.I3D).ToList();
            var dnsZoneObjects = new List<object>();
            foreach (var dnsServerId in dnsServerIds)
            {
                // Example: for servers 1, 2 and 3, if server 2 returns null data and server 3
                // returns an error, the zones already gathered for server 1 are discarded and only
                // the error from server 3 is returned.
                var zoneServiceResult = await IoC.Get<IAssetManagementServerService>().GetAllAssetManagementDnsZoneByDnsServer(dnsServerId);
                if (zoneServiceResult.IsError)
                {
                    return Result<List<object>>.AsError(zoneServiceResult.Message);
                }

                // A null zone list for one server is skipped, and the remaining servers are still
                // queried.
                if (zoneServiceResult.Data == null)
                {
                    continue;
                }

                // Zones from all servers are appended into one flat list in server order, with no
                // de-duplication.
                dnsZoneObjects.AddRange(zoneServiceResult.Data.Cast<object>().ToList());
            }

            // Each zone becomes an ExpandoObject so ZoneType can be swapped from its numeric
            // enum to its name. The typed DTO can't hold a string in that slot.
            var resultObjects = dnsZoneObjects.Select(x => x.ToExpandoObject()).ToList();
            foreach (var resultObject in resultObjects)
            {
                var values = (IDictionary<string, object>)resultObject;
                // The stored value is cast back to DNSZoneTypes and replaced by its enum name, so
                // each row's ZoneType reads as text such as the member name instead of its number.
                values[nameof(AssetManagementDNSZoneDTO.ZoneType)] = ((DNSZoneTypes)values[nameof(AssetManagementDNSZoneDTO.ZoneType)]).ToString() ?? "";
            }

            return Result<List<object>>.AsSuccess(resultObjects.Cast<object>().ToList());
        }
        /// <summary>
        /// Collects the subnet info of every DHCP server configuration the customer has and
        /// flattens each subnet into an ExpandoObject with an added IPRange text field.
        /// </summary>
        private async Task<Result<List<object>>> GetDhcpServerSubnets(int customerI3D)
        {
            var dhcpServerConfigurationServiceResult = await IoC.Get<IAssetManagementDhcpServerService>().GetAllAssetManagementDhcpServerConfigurationByCustomer(customerI3D);
            if (dhcpServerConfigurationServiceResult.IsError) { return Result<List<object>>.AsError(dhcpServerConfigurationServiceResult.Message); }
            if (dhcpServerConfigurationServiceResult.Data == null) { return Result<List<object>>.AsSuccess(new List<object>()); }

            // Subnets are fetched per configuration ID in a sequential loop, so errors surface in
            // configuration order.
            var dhcpServerConfigurationIds = dhcpServerConfigurationServiceResult.Data.Select(x => x.I3D).ToList();
            var subnetObjects = new List<AssetManagementDHCPServerSubnetInfoDTO>();
            foreach (var dhcpServerConfigurationId in dhcpServerConfigurationIds)
            {
                // An error ends the call; a null data set for one configuration is skipped.
                var subnetServiceResult = await IoC.Get<IAssetManagementDhcpServerService>().GetAllAssetManagementDhcpServerSubnetInfoByServerConfiguration(dhcpServerConfigurationId);
                // A null service result is treated like an error; the null-conditional keeps the
                // message lookup from throwing in that case.
                if (subnetServiceResult == null || subnetServiceResult.IsError) { return Result<List<object>>.AsError(subnetServiceResult?.Message); }
                if (subnetServiceResult.Data == null) { continue; }
                subnetObjects.AddRange(subnetServiceResult.Data);
            }

            var resultObjects = new List<ExpandoObject>();
            foreach (var subnetObject in subnetObjects)
            {
                // The typed DTO cannot carry the joined range text, so it is converted to an
                // ExpandoObject whose dictionary view accepts the extra IPRange key.
                var expandoObject = subnetObject.ToExpandoObject();
                var values = (IDictionary<string, object>)expandoObject;
                if (subnetObject.AssetManagementDHCPServerSubnetIPRangeDtoList != null)
                {
                    // Each range becomes "low - high", joined with Environment.NewLine; for
                    // example, ranges (L1, H1) and (L2, H2) yield "L1 - H1" and "L2 - H2" on two
                    // lines.
                    values[nameof(AssetManagementDHCPConfigurationDNSServerSubnetInfoModel.IPRange)] = string.Join(Environment.NewLine, subnetObject.AssetManagementDHCPServerSubnetIPRangeDtoList.Select(x => x.IpRangeLowAddress + " - " + x.IpRangeHighAddress));
                }
                else
                {
                    // A subnet without a range list still gets the IPRange key, set to an empty
                    // string, so every row exposes the same field.
                    values[nameof(AssetManagementDHCPConfigurationDNSServerSubnetInfoModel.IPRange)] = string.Empty;
                }

                resultObjects.Add(expandoObject);
            }

            return Result<List<object>>.AsSuccess(resultObjects.Cast<object>().ToList());
        }
        /// <summary>
        /// Fetches comments filtered by customer and the SQL server object kind, then labels each
        /// comment with the name of the SQL server it belongs to.
        /// </summary>
        private async Task<Result<List<object>>> GetSqlServerComments(int customerI3D)
        {
            var commentResult = await IoC.Get<IAssetManagementServerService>().GetAssetManagementCommentByFilter(new AssetManagementCommentFilter()
            {
                CustomerI3D = customerI3D,
                ObjectKind = BradefenObjectKindID.AssetManagementSQLServer.ID
            });

            if (commentResult.IsError)
            {
                return Result<List<object>>.AsError(commentResult.Message);
            }

            // The server list is requested only after the comments load without error, and any
            // non-blank message on it is treated as an error, even when the call reports success.
            var sqlServerResult = await IoC.Get<IAssetManagementSqlServerService>().GetAllAssetManagementSqlServerByCustomer(customerI3D);
            if (!string.IsNullOrWhiteSpace(sqlServerResult.Message))
            {
                return Result<List<object>>.AsError(sqlServerResult.Message);
            }

            // Each comment's ObjectI3D is matched against server I3D values; for example, with
            // servers 3 and 7, a comment on 7 gets server 7's DeviceName, while a comment on 9
            // gets the localized fallback label.
            var commentObjects = commentResult.Data.Result.Select(
                    x => new AssetManagementCommentModel(x, sqlServerResult.Data.FirstOrDefault(y => y.I3D == x.ObjectI3D)?.DeviceName ?? LocalizedStrings.DocumentationPageLogic_GetWindowsDeviceComments_UnbekanntesGerät))
                .Cast<object>()
                .ToList();

            return Result<List<object>>.AsSuccess(commentObjects);
        }
        /// <summary>
        /// Same comment-pairing flow as GetSqlServerComments, using the DNS server object kind and
        /// labelling comments with ServerName.
        /// </summary>
        private async Task<Result<List<object>>> GetDnsServerComments(int customerI3D)
        {
            var commentResult = await IoC.Get<IAssetManagementServerService>().GetAssetManagementCommentByFilter(new AssetManagementCommentFilter()
            {
                CustomerI3D = customerI3D,
                ObjectKind = BradefenObjectKindID.AssetManagementDnsServer.ID
            });

            if (commentResult.IsError)
            {
                return Result<List<object>>.AsError(commentResult.Message);
            }

            var dnsServerResult = await IoC.Get<IAssetManagementServerService>().GetAllAssetManagementDnsServerByCustomer(customerI3D);
            if (!string.IsNullOrWhiteSpace(dnsServerResult.Message))
            {
                return Result<List<object>>.AsError(dnsServerResult.Message);
            }

            var commentObjects = commentResult.Data.Result.Select(
                    x => new AssetManagementCommentModel(x, dnsServerResult.Data.FirstOrDefault(y => y.I3D == x.ObjectI3D)?.ServerName ?? LocalizedStrings.DocumentationPageLogic_GetWindowsDeviceComments_UnbekanntesGerät))
                .Cast<object>()
                .ToList();

            return Result<List<object>>.AsSuccess(commentObjects);
        }
        /// <summary>
        /// Same comment-pairing flow, using the DHCP server object kind. Names come from the
        /// customer's DHCP server configurations, matched by their I3D.
        /// </summary>
        private async Task<Result<List<object>>> GetDhcpServerComments(int customerI3D)
        {
            var commentResult = await IoC.Get<IAssetManagementServerService>().GetAssetManagementCommentByFilter(new AssetManagementCommentFilter()
            {
                CustomerI3D = customerI3D,
                ObjectKind = BradefenObjectKindID.AssetManagementDhcpServer.ID
            });

            if (commentResult.IsError)
            {
                return Result<List<object>>.AsError(commentResult.Message);
            }

            var serverResult = await IoC.Get<IAssetManagementDhcpServerService>().GetAllAssetManagementDhcpServerConfigurationByCustomer(customerI3D);
            if (!string.IsNullOrWhiteSpace(serverResult.Message))
            {
                return Result<List<object>>.AsError(serverResult.Message);
            }

            // The lookup scans the configuration list once per comment, so cost grows with
            // comments times configurations.
            var commentObjects = commentResult.Data.Result.Select(
                    x => new AssetManagementCommentModel(x, serverResult.Data.FirstOrDefault(y => y.I3D == x.ObjectI3D)?.ServerName ?? LocalizedStrings.DocumentationPageLogic_GetWindowsDeviceComments_UnbekanntesGerät))
                .Cast<object>()
                .ToList();

            return Result<List<object>>.AsSuccess(commentObjects);
        }
        /// <summary>
        /// Same comment-pairing flow, using the IIS server object kind and the IIS service's
        /// ServerName.
        /// </summary>
        private async Task<Result<List<object>>> GetIisComments(int customerI3D)
        {
            var commentResult = await IoC.Get<IAssetManagementServerService>().GetAssetManagementCommentByFilter(new AssetManagementCommentFilter()
            {
                CustomerI3D = customerI3D,
                ObjectKind = BradefenObjectKindID.AssetManagementIISServer.ID
            });
            if (commentResult.IsError)
            {
                return Result<List<object>>.AsError(commentResult.Message);
            }

            var iisServerResult = await IoC.Get<IAssetManagementIisServerService>().GetAllAssetManagementIisServerByCustomer(customerI3D);
            if (!string.IsNullOrWhiteSpace(iisServerResult.Message))
            {
                return Result<List<object>>.AsError(iisServerResult.Message);
            }

            var commentObjects = commentResult.Data.Result.Select(
                    x => new AssetManagementCommentModel(x, iisServerResult.Data.FirstOrDefault(y => y.I3D == x.ObjectI3D)?.ServerName ?? LocalizedStrings.DocumentationPageLogic_GetWindowsDeviceComments_UnbekanntesGerät))
                .Cast<object>()
                .ToList();

            return Result<List<object>>.AsSuccess(commentObjects);
        }
        /// <summary>
        /// Same comment-pairing flow, using the object kind AssetManagementExServer. Comments are
        /// labelled with the Name of the matching server from
        /// GetAllAssetManagementExServerByCustomer.
        /// </summary>
        private async Task<Result<List<object>>> GetExchangeServerComments(int customerI3D)
        {
            var commentResult = await IoC.Get<IAssetManagementServerService>().GetAssetManagementCommentByFilter(new AssetManagementCommentFilter()
            {
                CustomerI3D = customerI3D,
                ObjectKind = BradefenObjectKindID.AssetManagementExServer.ID
            });
            if (commentResult.IsError)
            {
                return Result<List<object>>.AsError(commentResult.Message);
            }

            var exServerResult = await IoC.Get<IAssetManagementServerService>().GetAllAssetManagementExServerByCustomer(customerI3D);
            if (!string.IsNullOrWhiteSpace(exServerResult.Message))
            {
                return Result<List<object>>.AsError(exServerResult.Message);
            }

            // An unmatched ObjectI3D falls back to the same localized label used by the other
            // comment getters.
            var commentObjects = commentResult.Data.Result.Select(
                    x => new AssetManagementCommentModel(x, exServerResult.Data.FirstOrDefault(y => y.I3D == x.ObjectI3D)?.Name ?? LocalizedStrings.DocumentationPageLogic_GetWindowsDeviceComments_UnbekanntesGerät))
                .Cast<object>()
                .ToList();

            return Result<List<object>>.AsSuccess(commentObjects);
        }
    }
}
