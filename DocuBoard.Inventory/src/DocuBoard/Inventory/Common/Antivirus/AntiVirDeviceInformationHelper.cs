using System;
using System.Management;
using System.Threading.Tasks;
using Bradefen.Data.WebServices.DocuBoard.AntiVirus;
using DocuBoard.Inventory.Implementation;
using DocuBoard.Inventory.Interfaces;

namespace DocuBoard.Inventory.Common.Antivirus
{
    /// <summary>
    /// Adds the times of the last quick and full scan to an antivirus product read from the
    /// security center. Windows reports them for Microsoft Defender (MSFT_MpComputerStatus in
    /// root\Microsoft\Windows\Defender); other products leave both times empty.
    /// </summary>
    public class AntiVirDeviceInformationHelper
    {
        private const string DefenderNamespace = @"Microsoft\Windows\Defender";

        private readonly IInventoryLogger _inventoryLogger;
        private readonly IBradefenLocalization _bradefenLocalization;

        public AntiVirDeviceInformationHelper(IInventoryLogger inventoryLogger, IBradefenLocalization bradefenLocalization)
        {
            _inventoryLogger = inventoryLogger;
            _bradefenLocalization = bradefenLocalization;
        }

        /// <summary>
        /// A product that is not Defender, or a machine without the Defender namespace, is left
        /// unchanged; a failing query is logged and not passed on.
        /// </summary>
        public async Task GetAntiVirDeviceInformation(ManagementScopeHelper scopeHelper, AssetManagementAntivirusProductDTO antiVirusProduct)
        {
            if (antiVirusProduct?.DisplayName == null || antiVirusProduct.DisplayName.IndexOf("Defender", StringComparison.OrdinalIgnoreCase) < 0)
            {
                return;
            }

            var scopeResult = await scopeHelper.GetOrCreateManagementScopeForWmiNamespaceAsync(DefenderNamespace).ConfigureAwait(false);
            if (scopeResult.IsError)
            {
                _inventoryLogger.Info($"Defender status of '{scopeHelper.Ip}' not readable: {scopeResult.Message}");
                return;
            }

            try
            {
                using (var searcher = new ManagementObjectSearcher(scopeResult.Data, new ObjectQuery("SELECT QuickScanStartTime, FullScanStartTime FROM MSFT_MpComputerStatus")))
                using (ManagementObjectCollection results = searcher.Get())
                {
                    foreach (ManagementBaseObject status in results)
                    {
                        using (status)
                        {
                            antiVirusProduct.QuickScanStartTime = ToDateTime(status.TryGetValue<string>("QuickScanStartTime"));
                            antiVirusProduct.FullScanStartTime = ToDateTime(status.TryGetValue<string>("FullScanStartTime"));
                        }
                        break;
                    }
                }
            }
            catch (Exception ex) when (ex is ManagementException || ex is System.Runtime.InteropServices.COMException || ex is UnauthorizedAccessException)
            {
                _inventoryLogger.Error($"Reading the Defender scan times of '{scopeHelper.Ip}' failed.", ex);
            }
        }

        /// <summary>
        /// WMI gives the times as DMTF text; none (never scanned) gives null.
        /// </summary>
        private static DateTime? ToDateTime(string dmtfDateTime)
        {
            if (string.IsNullOrWhiteSpace(dmtfDateTime))
            {
                return null;
            }
            return ManagementDateTimeConverter.ToDateTime(dmtfDateTime);
        }
    }
}
