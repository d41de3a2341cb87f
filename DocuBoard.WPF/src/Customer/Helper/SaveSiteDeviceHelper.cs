/*
 * Saves one asset management server record (IIS, SQL, Exchange, DHCP, DNS, VM host or Hyper-V)
 * through a matching service, after assigning it to a customer site. Each method follows the same
 * steps: it converts a site id of 0 to null, saves the DTO, and on an error result shows a
 * formatted error message and returns. On success the IIS, SQL and Exchange methods close the
 * screen with true, while the DHCP, DNS, VM host and Hyper-V methods leave it open. The caller's
 * DTO is changed in place.
 */
using System;
using System.Threading.Tasks;
using System.Windows;
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Resources;
using Zenvirix.MVVM.Util.Interfaces;

namespace DocuBoard.WPF.Views.Customer.Helper
{
    /// <summary>
    /// Deriving from Screen gives the save methods TryCloseAsync, which ends the screen after a
    /// successful save.
    /// </summary>
    public class SaveSiteDeviceHelper : Screen
    {
        private readonly IMessageManager _messageManager;
        private readonly IAssetManagementIisServerService _assetManagementIISServerService;
        private readonly ICustomerSiteService _customerSiteService;
        private readonly IAssetManagementSqlServerService _assetManagementSqlServerService;
        /// <summary>
        /// This field and _assetManagementDnsServer share the IAssetManagementServerService type
        /// but come from separate constructor parameters, so each keeps whatever instance the
        /// container passes for its position.
        /// </summary>
        private readonly IAssetManagementServerService _assetManagementExchangeServerService;
        private readonly IAssetManagementDhcpServerService _assetManagementDhcpServer;
        private readonly IAssetManagementServerService _assetManagementDnsServer;
        private readonly IAssetManagementVmServerService _assetManagementVmServerService;
        private readonly IAssetManagementHvServerService _assetManagementHvServerService;

        public SaveSiteDeviceHelper(IMessageManager messageManager, IAssetManagementIisServerService assetManagementIISServerService, ICustomerSiteService customerSiteService, IAssetManagementSqlServerService assetManagementSqlServerService, IAssetManagementServerService assetManagementExchangeServerService, IAssetManagementDhcpServerService assetManagementDhcpServer, IAssetManagementServerService assetManagementDnsServer, IAssetManagementVmServerService assetManagementVmServerService, IAssetManagementHvServerService assetManagementHvServerService)
        {
            _customerSiteService = customerSiteService;
            _messageManager = messageManager;

            _assetManagementIISServerService = assetManagementIISServerService;
            _assetManagementSqlServerService = assetManagementSqlServerService;
            _assetManagementExchangeServerService = assetManagementExchangeServerService;
            _assetManagementDhcpServer = assetManagementDhcpServer;
            _assetManagementDnsServer = assetManagementDnsServer;
            _assetManagementVmServerService = assetManagementVmServerService;
            _assetManagementHvServerService = assetManagementHvServerService;
        }

        public async Task SaveIISDevice(AssetManagementIISServerDTO iisServer, int customerI3D, int? selectedSite)
        {
            // A site id of 0 and null both mean no site and are stored as null: 0 gives null, 5
            // gives 5 and null stays null. It is set before the save so the service receives the
            // chosen site.
            iisServer.CustomerSiteI3D = selectedSite == 0 ? null : selectedSite;

            var result = await _assetManagementIISServerService.SaveAssetManagementIisServer(iisServer);
            if (result.IsError)
            {
                // string.Format puts Environment.NewLine in placeholder 0 and the service message
                // in placeholder 1; the caption is null.
                _messageManager.ShowError(string.Format(LocalizedStrings.DeviceCustomerSiteSelectionViewModel_Save_BeimSpeichernDesGerätsIstFolgenderFehlerAufgetreten01, Environment.NewLine, result.Message), null, MessageBoxButton.OK, MessageBoxImage.Hand);
                // On failure the screen stays open and the DTO keeps the site id set above.
                return;
            }

            iisServer.CustomerSiteI3D = selectedSite == 0 ? null : selectedSite;

            // The screen closes with true only after the IIS save succeeds.
            await TryCloseAsync(true);
        }

        public async Task SaveSqlDevice(AssetManagementSQLServerDTO sqlServer, int customerI3D, int? selectedSite)
        {
            sqlServer.CustomerSiteI3D = selectedSite == 0 ? null : selectedSite;

            // The SQL variant follows the same steps as the IIS one, including closing on success.
            var result = await _assetManagementSqlServerService.SaveAssetManagementSqlServer(sqlServer);
            if (result.IsError)
            {
                _messageManager.ShowError(string.Format(LocalizedStrings.DeviceCustomerSiteSelectionViewModel_Save_BeimSpeichernDesGerätsIstFolgenderFehlerAufgetreten01, Environment.NewLine, result.Message), null, MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }

            sqlServer.CustomerSiteI3D = selectedSite == 0 ? null : selectedSite;

            await TryCloseAsync(true);
        }

        public async Task SaveExchangeDevice(AssetManagementExServerDTO exchangeServer, int customerI3D, int? selectedSite)
        {
            exchangeServer.CustomerSiteI3D = selectedSite == 0 ? null : selectedSite;

            // The Exchange record goes through SaveAssetManagementExServer on the general server
            // service.
            var result = await _assetManagementExchangeServerService.SaveAssetManagementExServer(exchangeServer);
            if (result.IsError)
            {
                _messageManager.ShowError(string.Format(LocalizedStrings.DeviceCustomerSiteSelectionViewModel_Save_BeimSpeichernDesGerätsIstFolgenderFehlerAufgetreten01, Environment.NewLine, result.Message), null, MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }

            exchangeServer.CustomerSiteI3D = selectedSite == 0 ? null : selectedSite;

            // The Exchange save is the last of the three methods that close the screen on success.
            await TryCloseAsync(true);
        }

        public async Task SaveDhcpDevice(AssetManagementDHCPServerConfigurationDTO dhcpServer, int customerI3D, int? selectedSite)
        {
            dhcpServer.CustomerSiteI3D = selectedSite == 0 ? null : selectedSite;

            // The DHCP configuration is saved through its own service. No TryCloseAsync follows,
            // so after success the caller decides what happens to the screen.
            var result = await _assetManagementDhcpServer.SaveAssetManagementDhcpServerConfiguration(dhcpServer);
            if (result.IsError)
            {
                _messageManager.ShowError(string.Format(LocalizedStrings.DeviceCustomerSiteSelectionViewModel_Save_BeimSpeichernDesGerätsIstFolgenderFehlerAufgetreten01, Environment.NewLine, result.Message), null, MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }

            dhcpServer.CustomerSiteI3D = selectedSite == 0 ? null : selectedSite;
        }

        public async Task SaveDnsDevice(AssetManagementDNSServerDTO dnsServer, int customerI3D, int? selectedSite)
        {
            dnsServer.CustomerSiteI3D = selectedSite == 0 ? null : selectedSite;

            // The DNS record is saved through the second IAssetManagementServerService instance,
            // not the Exchange one.
            var result = await _assetManagementDnsServer.SaveAssetManagementDnsServer(dnsServer);
            if (result.IsError)
            {
                _messageManager.ShowError(string.Format(LocalizedStrings.DeviceCustomerSiteSelectionViewModel_Save_BeimSpeichernDesGerätsIstFolgenderFehlerAufgetreten01, Environment.NewLine, result.Message), null, MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }

            dnsServer.CustomerSiteI3D = selectedSite == 0 ? null : selectedSite;
        }


        /// <summary>
        /// EvteTo host save; same site rule as the others, no close on success.
        /// </summary>
        public async Task SaveEvteToDevice(AssetManagementVMHostDTO evteToHostServer, int customerI3D, int? selectedSite)
        {
            evteToHostServer.CustomerSiteI3D = selectedSite == 0 ? null : selectedSite;

            // VM host records go through the VM server service.
            var result = await _assetManagementVmServerService.SaveAssetManagementVmHost(evteToHostServer);
            if (result.IsError)
            {
                _messageManager.ShowError(string.Format(LocalizedStrings.DeviceCustomerSiteSelectionViewModel_Save_BeimSpeichernDesGerätsIstFolgenderFehlerAufgetreten01, Environment.NewLine, result.Message), null, MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }

            evteToHostServer.CustomerSiteI3D = selectedSite == 0 ? null : selectedSite;
        }

        public async Task SaveHyperVDevice(AssetManagementHVSystemServiceDTO hvHostServer, int customerI3D, int? selectedSite)
        {
            hvHostServer.CustomerSiteI3D = selectedSite == 0 ? null : selectedSite;

            // The Hyper-V system service is saved asynchronously through its own service. As with
            // DHCP, DNS and the VM host, success leaves the screen open.
            var result = await _assetManagementHvServerService.SaveAssetManagementHvSystemServiceAsync(hvHostServer);
            if (result.IsError)
            {
                _messageManager.ShowError(string.Format(LocalizedStrings.DeviceCustomerSiteSelectionViewModel_Save_BeimSpeichernDesGerätsIstFolgenderFehlerAufgetreten01, Environment.NewLine, result.Message), null, MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }

            hvHostServer.CustomerSiteI3D = selectedSite == 0 ? null : selectedSite;
        }
    }
}
