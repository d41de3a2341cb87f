using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Media.Imaging;
using DocuBoard.BL.Localization;
using DocuBoard.BL.VariableWizard.Actions.Summary;
using DocuBoard.BL.VariableWizard.WizardData;
using DocuBoard.BL.VariableWizard.WizardData.Deployment;
using DocuBoard.BL.VariableWizard.WizardData.Inventory;
using DocuBoard.Contracts.Bradefen.Inventory;
using DocuBoard.Contracts.Images;
using DocuBoard.DataObjects.Entities;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.NetworkDiscovery;

namespace DocuBoard.BL.VariableWizard.Actions.Inventory.NetworkDiscovery
{
    /// <summary>
    /// End action of the network discovery wizard: pings every address of the entered range
    /// ("first-last" or one address) and stores each answering host as a discovery object of the
    /// selected customer.
    /// </summary>
    public class NetworkDiscoveryWizardEndAction : VariableWizardEndAction
    {
        private const int PingTimeout = 1000;
        private readonly IAssetManagementNetworkDiscoveryObjectService _discoveryObjectService;
        private NetworkDiscoveryWizardData _discoveryData;
        private CustomerWithOrder _userSelectedCustomer;

        public NetworkDiscoveryWizardEndAction(IImageService imageService, IAssetManagementNetworkDiscoveryObjectService discoveryObjectService)
            : base(new BitmapImage(imageService.NetworkAdapter), BradefenLocalization.Instance.GetLocalizedString("NetworkDiscoveryWizardEndAction_Module", "Netzwerkerkennung"))
        {
            _discoveryObjectService = discoveryObjectService;
        }

        public override void OnOtherPagePushData(object sender, IHaveVariableWizardData wizardData)
        {
            if (wizardData is NetworkDiscoveryWizardData discoveryData)
            {
                _discoveryData = discoveryData;
                return;
            }

            if (wizardData is InventoryWizardPageCustomerSelected customerSelected)
            {
                _userSelectedCustomer = customerSelected.Customer;
            }
        }

        protected override async Task MainTask(VariableWizardTaskResult mainTaskResult, CancellationToken token)
        {
            var addresses = ParseRange(_discoveryData?.IpRange).ToList();
            var found = new List<AssetManagementNetworkDiscoveryObjectDTO>();
            for (var i = 0; i < addresses.Count; i++)
            {
                token.ThrowIfCancellationRequested();
                mainTaskResult.UpdateWorkingMessage(addresses[i].ToString(), addresses.Count == 0 ? 100 : i * 100 / addresses.Count);
                using (var ping = new Ping())
                {
                    PingReply reply;
                    try
                    {
                        reply = await ping.SendPingAsync(addresses[i], PingTimeout);
                    }
                    catch (PingException)
                    {
                        continue;
                    }

                    if (reply.Status != IPStatus.Success)
                    {
                        continue;
                    }
                }

                found.Add(new AssetManagementNetworkDiscoveryObjectDTO
                {
                    CustomerI3D = _userSelectedCustomer.Customer.I3D,
                    IPv4Address = addresses[i].ToString(),
                    HostName = await GetHostName(addresses[i]),
                    FirstFoundAt = DateTime.Now,
                    FoundAt = DateTime.Now
                });
            }

            if (found.Count > 0)
            {
                var result = await _discoveryObjectService.SaveOrUpdateAssetManagementNetworkDiscoveryObjects(found);
                if (result.IsError)
                {
                    mainTaskResult.CancelTask(result.Message);
                    return;
                }
            }

            mainTaskResult.FinishTask(string.Format(BradefenLocalization.Instance.GetLocalizedString("NetworkDiscoveryWizardEndAction_Finished", "{0} Geräte gefunden"), found.Count));
        }

        public override InventorySummary GetTaskSummary()
        {
            if (string.IsNullOrWhiteSpace(_discoveryData?.IpRange))
            {
                return null;
            }

            return new InventorySummary
            {
                Name = PageResult.Module,
                Image = PageResult.Image,
                Description = _discoveryData.IpRange
            };
        }

        /// <summary>
        /// The addresses of "first-last" (both included) or of a single address; nothing for text
        /// that is no address.
        /// </summary>
        private static IEnumerable<IPAddress> ParseRange(string ipRange)
        {
            var parts = (ipRange ?? string.Empty).Split('-').Select(x => x.Trim()).ToArray();
            if (!IPAddress.TryParse(parts[0], out var first))
            {
                return Enumerable.Empty<IPAddress>();
            }

            if (parts.Length < 2 || !IPAddress.TryParse(parts[1], out var last))
            {
                return new[] { first };
            }

            return new IPRangeEnumerable(first, last);
        }

        private static async Task<string> GetHostName(IPAddress address)
        {
            try
            {
                return (await Dns.GetHostEntryAsync(address)).HostName;
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
