/*
 * Loads one customer's documentation rows from asset-management services resolved through
 * Caliburn's IoC: Hyper-V computer systems, Exchange servers and their mailbox databases, DHCP
 * server configurations, and the DHCP reservations of one subnet. Every method returns a Result
 * wrapping a List<object>, and a service error becomes an error Result. Hyper-V rows are built as
 * dynamic ExpandoObjects with enum states turned into names. Exchange servers, DHCP configurations
 * and reservations pass through LoadNotes with their object kind before being returned, while
 * mailbox databases are returned as loaded.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using System.Threading.Tasks;
using Caliburn.Micro;
using Castle.Core.Internal;
using Bradefen.Controls.Documentation;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Interfaces;
using Bradefen.Interfaces.BL;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.HyperV.Enums;
using DocuBoard.WPF.Annotations;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.Documentation.Logic
{
    public sealed partial class DocumentationPageLogic : IDocumentationPageLogic
    {
        #region HyperV

        /// <summary>
        /// Flattens the customer's Hyper-V service documentation overview into one row per distinct
        /// computer system.
        /// </summary>
        private async Task<Result<List<object>>> GetHyperVMachines(int customerI3D)
        {
            var resultAll = await IoC
                .Get<IAssetManagementHvServerService>()
                .GetAllAssetManagementHVSystemServiceDocumentationOverviewByCustomer(customerI3D);

            // A null or failed result gives an error Result carrying the trimmed message, which
            // may itself be null.
            if (resultAll == null || resultAll.IsError)
            {
                return Result<List<object>>.AsError(resultAll?.Message?.Trim());
            }

            // Walks overview entries, then their service settings, then their computer systems,
            // treating null nested lists as empty. DistinctBy keeps the first system for each I3D,
            // so a system listed under several settings yields one row.
            var hyperVComputerSystemDtos = resultAll.Data.Select(x => x.AssetManagementHVSystemServiceSettingDtos)
                .SelectMany(x => x ?? new List<AssetManagementHVSystemServiceSettingDTO>())
                .Select(x => x.AssetManagementHVComputerSystemDtos).SelectMany(x => x ?? new List<AssetManagementHVComputerSystemDTO>())
                .DistinctBy(x => x.I3D)
                .ToList();

            if (hyperVComputerSystemDtos == null)
            {
                return Result<List<object>>.AsSuccess(new List<object>());
            }

            var result = new List<ExpandoObject>();
            foreach (var hvComputerSystem in hyperVComputerSystemDtos)
            {
                // Each row is a dynamic ExpandoObject, and the property names assigned below (I3D,
                // Name, EnabledState, OnTime and so on) become the row's fields.
                dynamic row = new ExpandoObject();
                row.I3D = hvComputerSystem.I3D;
                row.Name = hvComputerSystem.ElementName;
                row.Description = hvComputerSystem.Description;

                var enabledState = string.Empty;
                // If the cast or ToString throws, the exception is swallowed and the column stays
                // an empty string. The same pattern is used for HealthState and OperationalStatus
                // below.
                try
                {
                    var enumState = (EnabledState)hvComputerSystem.EnabledState;
                    enabledState = enumState.ToString();
                }
                catch
                {
                    // ignored
                }

                row.EnabledState = enabledState;
                var healthState = string.Empty;

                try
                {
                    var healthStateEnum = (HealthState)hvComputerSystem.HealthState;
                    healthState = healthStateEnum.ToString();
                }
                catch
                {
                    // ignored
                }

                row.HealthState = healthState;
                var operationalStatus = string.Empty;
                try
                {
                    var opStatus = (OperationalStatus)hvComputerSystem.OperationalStatus;
                    operationalStatus = opStatus.ToString();
                }
                catch
                {
                    // ignored
                }

                row.OperationalStatus = operationalStatus;
                row.InstallDate = hvComputerSystem.InstallDate;
                // Converts milliseconds to hours, rounded to two decimals and formatted with the
                // current culture. For example, 5,400,000 ms / 1000 / 3600 = 1.5, giving "1.5". A
                // null value becomes 0, giving "0".
                row.OnTime = Math.Round((hvComputerSystem.OnTimeInMilliseconds / 1000d / 3600).GetValueOrDefault(), 2).ToString();
                row.LastUpdate = hvComputerSystem.LastUpdate;
                result.Add(row);
            }

            // The rows are cast to object to fit the shared Result<List<object>> shape, and no
            // notes are loaded for Hyper-V rows.
            return Result<List<object>>.AsSuccess(result.Cast<object>().ToList());
        }

        #endregion

        #region Exchange

        /// <summary>
        /// Returns the customer's Exchange servers with notes attached for the Exchange server
        /// object kind.
        /// </summary>
        private async Task<Result<List<object>>> GetExchangeServers(int customerI3D)
        {
            var resultAll = await IoC
                .Get<IAssetManagementServerService>()
                .GetAllAssetManagementExServerByCustomer(customerI3D);
            if (resultAll.IsError)
            {
                return Result<List<object>>.AsError(resultAll.Message);
            }

            if (resultAll.Data == null)
            {
                return Result<List<object>>.AsSuccess(new List<object>());
            }

            // The list returned by LoadNotes, not the raw service data, becomes the success
            // payload.
            var result = await LoadNotes(resultAll.Data.Cast<object>().ToList(), BradefenObjectKindNumeric.AssetManagementExServer, customerI3D);

            return Result<List<object>>.AsSuccess(result);
        }

        /// <summary>
        /// Gathers the mailbox databases of all of the customer's Exchange servers into one flat
        /// list.
        /// </summary>
        private async Task<Result<List<object>>> GetExchangeDatabases(int customerI3D)
        {
            var exServersResult = await IoC
                .Get<IAssetManagementServerService>()
                .GetAllAssetManagementExServerByCustomer(customerI3D);
            // Any non-blank message counts as failure here, even without the IsError flag that the
            // other methods test.
            if (!string.IsNullOrWhiteSpace(exServersResult.Message))
            {
                return Result<List<object>>.AsError(exServersResult.Message);
            }

            if (exServersResult.Data == null)
            {
                return Result<List<object>>.AsSuccess(new List<object>());
            }

            var allDatabases = new List<AssetManagementExMailboxDatabaseDTO>();
            foreach (var exServer in exServersResult.Data)
            {
                // Makes one service call per server, awaited in turn. The first failing server
                // aborts the whole result and discards the databases gathered so far.
                var mailboxDatabasesResult =
                    await IoC.Get<IAssetManagementServerService>()
                        .GetAllAssetManagementExMailboxDatabaseByExServer(exServer.I3D);
                if (mailboxDatabasesResult.IsError)
                {
                    return Result<List<object>>.AsError(mailboxDatabasesResult.Message);
                }

                if (mailboxDatabasesResult.Data != null)
                {
                    allDatabases.AddRange(mailboxDatabasesResult.Data);
                }
            }

            // Databases are returned without passing through LoadNotes.
            return Result<List<object>>.AsSuccess(allDatabases.Cast<object>().ToList());
        }

        #endregion

        #region DHCP

        /// <summary>
        /// Gets all DHCP servers.
        /// </summary>
        /// <param name="customerI3D">The customer I3d.</param>
        private async Task<Result<List<object>>> GetDhcpServers(int customerI3D)
        {
            // Once configurations are loaded, notes are attached for the DHCP server configuration
            // object kind.
            var resultAll = await IoC
                .Get<IAssetManagementDhcpServerService>()
                .GetAllAssetManagementDhcpServerConfigurationByCustomer(customerI3D);
            if (resultAll.IsError)
            {
                return Result<List<object>>.AsError(resultAll.Message);
            }

            if (resultAll.Data == null)
            {
                return Result<List<object>>.AsSuccess(new List<object>());
            }

            var result = await LoadNotes(resultAll.Data.Cast<object>().ToList(), BradefenObjectKindNumeric.AssetManagementDHCPServerConfiguration, customerI3D);

            return Result<List<object>>.AsSuccess(result);
        }

        /// <summary>
        /// Returns the reservations of every DHCP server configuration whose first subnet equals
        /// subnetFilter, with notes attached.
        /// </summary>
        private async Task<Result<List<object>>> GetDhcpServersReservations(int customerI3D, [CanBeNull] string subnetFilter)
        {
            var resultAll = await IoC
                .Get<IAssetManagementDhcpServerService>()
                .GetAllAssetManagementDhcpServerConfigurationByCustomer(customerI3D);
            if (resultAll == null || resultAll.IsError)
            {
                return Result<List<object>>.AsError(resultAll?.Message);
            }

            var reservations = new List<AssetManagementDHCPServerSubnetReservationsHostInfoDTO>();
            foreach (var serverConfiguration in resultAll.Data)
            {
                var resultSubnet = await IoC
                    .Get<IAssetManagementDhcpServerService>()
                    .GetAllAssetManagementDhcpServerSubnetInfoByServerConfiguration(serverConfiguration.I3D);
                // Only the first subnet of each configuration is compared, using string Equals, so
                // the text must match exactly. A null subnetFilter never matches, so it leads to
                // an empty success list.
                if (resultSubnet.Data?.FirstOrDefault()?.Subnet?.Equals(subnetFilter) == true)
                {
                    var resultReservations = await IoC
                        .Get<IAssetManagementDhcpServerService>()
                        .GetAllAssetManagementDhcpServerSubnetReservationsHostInfoByServerSubnetInfo(resultSubnet.Data.First().I3D);
                    // A failed reservation lookup is skipped, and the loop moves on to the next
                    // configuration instead of failing the call.
                    if (!resultReservations.IsError)
                    {
                        reservations.AddRange(resultReservations.Data);
                        // AddRange has already copied the elements into reservations, so clearing
                        // the service's list does not remove them from the result.
                        resultReservations.Data.Clear();
                    }
                }
            }

            // IsNullOrEmpty comes from Castle.Core.Internal. When nothing was found, an empty
            // success list is returned and LoadNotes is not called.
            if (reservations.IsNullOrEmpty())
            {
                return Result<List<object>>.AsSuccess(new List<object>());
            }
            var result = await LoadNotes(reservations.Cast<object>().ToList(), BradefenObjectKindNumeric.AssetManagementDhcpServerReservations, customerI3D);

            return Result<List<object>>.AsSuccess(result);
        }
        #endregion
    }
}
