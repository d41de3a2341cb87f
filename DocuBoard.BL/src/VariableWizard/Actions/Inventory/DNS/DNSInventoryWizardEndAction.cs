/*
 * Runs the DNS step at the end of an inventory wizard. It inventories each listed DNS server host
 * with the pushed domain login and saves every server record found under the chosen customer and
 * site. MainTask creates one sub-result per host, skips hosts once cancellation is requested, and
 * runs InventoryItem for the rest with at most ten in flight. InventoryItem reports failed lookups
 * and exceptions as warnings, and it collects failed saves as error messages without stopping. The
 * four state fields are filled by OnOtherPagePushData or SetData and written out by
 * ToSerializableEndAction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Media.Imaging;
using DocuBoard.BL.Localization;
using DocuBoard.BL.VariableWizard.Actions.Summary;
using DocuBoard.BL.VariableWizard.SerializableEndActions;
using DocuBoard.BL.VariableWizard.SerializableEndActions.General;
using DocuBoard.BL.VariableWizard.WizardData;
using DocuBoard.BL.VariableWizard.WizardData.AdministratorLogin;
using DocuBoard.BL.VariableWizard.WizardData.Deployment;
using DocuBoard.BL.VariableWizard.WizardData.Inventory.DNS;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.DNS.Contracts;
using DocuBoard.Contracts.Images;
using DocuBoard.Contracts.VariableWizard;
using DocuBoard.DataObjects.Entities;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.BL.VariableWizard.Actions.Inventory.DNS
{
    public class DNSInventoryWizardEndAction : VariableWizardEndAction
    {
        private readonly IAssetManagementServerService _assetManagementService;
        private readonly IDnsServerManager _dnsManger;
        private DNSInventoryWizardData _dnsInventoryInformation;
        private CustomerWithOrder _userSelectedCustomer;
        /// <summary>
        /// InventoryItem reads this without null checks; a missing login leads to an exception that
        /// the catch there reports as a warning.
        /// </summary>
        private InventoryWizardPageDomainLoginSelected _adDomainCredentials;
        private int? _selectedCustomerSiteI3D;

        public DNSInventoryWizardEndAction(IImageService imageService, IAssetManagementServerService assetManagementService, IDnsServerManager dnsManger) : base(new BitmapImage(imageService.DNS), BradefenLocalization.Instance.GetLocalizedString("Strings", "DNSInventoryWizardEndAction_2"))
        {
            _assetManagementService = assetManagementService;
            _dnsManger = dnsManger;
        }

        /// <summary>
        /// Matched by type; a later push of the same type overwrites the earlier one, and other
        /// types are ignored.
        /// </summary>
        public override void OnOtherPagePushData(object sender, IHaveVariableWizardData wizardData)
        {
            if (wizardData is DNSInventoryWizardData dnsInventoryData)
            {
                _dnsInventoryInformation = dnsInventoryData;
                return;
            }

            if (wizardData is InventoryWizardPageDomainLoginSelected domainLogin)
            {
                _adDomainCredentials = domainLogin;
                return;
            }

            if (wizardData is InventoryWizardPageCustomerSelected customerSelected)
            {
                _userSelectedCustomer = customerSelected.Customer;
                _selectedCustomerSiteI3D = customerSelected.SiteI3D;
            }
        }

        protected override async Task MainTask(VariableWizardTaskResult mainTaskResult, CancellationToken token)
        {
            mainTaskResult.UpdateWorkingMessage(BradefenLocalization.Instance.GetLocalizedString("Strings", "DNSInventoryWizardEndAction_TaskProgress"));

            // Sub-results are created for every host before any work starts, in list order, so
            // index i1 links a task to its host's result.
            var dnsServerResults = _dnsInventoryInformation.IpOrHostnames.Select(x => mainTaskResult.CreateSubResult(x, BradefenLocalization.Instance.GetLocalizedString("Strings", "DNSInventoryWizardEndAction_DeviceCreateResult"))).ToList();
            var runningTasks = new List<Task>();
            for (var i = 0; i < _dnsInventoryInformation.IpOrHostnames.Count; i++)
            {
                var i1 = i;
                // Checked only before a host starts; once cancellation is requested, each
                // remaining host is marked as a warning and skipped.
                if (token.IsCancellationRequested)
                {
                    dnsServerResults[i1].CancelTask(BradefenLocalization.Instance.GetLocalizedString("Strings", "DNSInventoryWizardEndAction_TaskCanceled"), null, VariableWizardSuccessState.Warning);
                    continue;
                }

                // The async lambda awaits InventoryItem, so the stored task completes only when
                // that host is done; i1 is a per-iteration copy of the shared for-loop counter.
                runningTasks.Add(Task.Run(async () => { await InventoryItem(token, dnsServerResults[i1], _dnsInventoryInformation.IpOrHostnames[i1]); }));
                // Throttle to ten concurrent hosts; finished tasks are dropped, which loses no
                // exception because InventoryItem catches its own.
                while (runningTasks.Count() >= 10)
                {
                    runningTasks.RemoveWhere(x => x.Status == TaskStatus.RanToCompletion || x.Status == TaskStatus.Canceled || x.Status == TaskStatus.Faulted);
                    if (runningTasks.Count > 0)
                    {
                        await Task.WhenAny(runningTasks);
                    }
                }
            }

            await Task.WhenAll(runningTasks);

            mainTaskResult.FinishTask(BradefenLocalization.Instance.GetLocalizedString("Strings", "DNSInventoryWizardEndAction_3"));
        }

        private async Task InventoryItem(CancellationToken token, VariableWizardTaskResult deviceResult, string ipOrHostname)
        {
            try
            { 
                deviceResult.UpdateWorkingMessage(BradefenLocalization.Instance.GetLocalizedString("Strings", "DNSInventoryWizardEndAction_UpdateMessage_1"));
                // result.Data is a collection, so one host can yield more than one saved record;
                // progress goes to this host's sub-result.
                var result = await _dnsManger.InventoryDnsServerAsync(ipOrHostname, _adDomainCredentials.Domain, _adDomainCredentials.Username, _adDomainCredentials.Password, deviceResult.UpdateWorkingMessageFromIResult(), token);
                // A failed lookup ends the host as a warning with the service message, and nothing
                // is saved.
                if (result.IsError)
                {
                    deviceResult.CancelTask(result.Message, null, VariableWizardSuccessState.Warning);
                    return;
                }

                deviceResult.UpdateWorkingMessage(BradefenLocalization.Instance.GetLocalizedString("Strings", "DNSInventoryWizardEndAction_UpdateMessage_4"));
                // Each record is stamped and saved separately. A failed save is added as an error,
                // but the loop continues and the host still finishes; for example, two of three
                // records saved still ends with the finished message.
                foreach (var serverDTO in result.Data)
                {
                    serverDTO.CustomerI3D = _userSelectedCustomer.Customer.I3D;
                    serverDTO.CustomerSiteI3D = _selectedCustomerSiteI3D;
                    var dbRes = await _assetManagementService.SaveAssetManagementDnsServer(serverDTO);
                    if (dbRes.IsError)
                    {
                        deviceResult.AddErrorMessage(dbRes.Message);
                    }
                }

                deviceResult.FinishTask(BradefenLocalization.Instance.GetLocalizedString("Strings", "DNSInventoryWizardEndAction_TaskFinished"));
            }
            catch (Exception e)
            {
                // Any exception ends this host as a warning with the exception message instead of
                // faulting the task.
                deviceResult.CancelTask(e.Message, null, VariableWizardSuccessState.Warning);
            }
        }

        /// <summary>
        /// Returns null when the host list is null or empty; otherwise, for example, four hosts
        /// give a description formatted with 4.
        /// </summary>
        public override InventorySummary GetTaskSummary()
        {
            if (_dnsInventoryInformation?.IpOrHostnames == null || _dnsInventoryInformation.IpOrHostnames.Count == 0)
            {
                return null;
            }

            var actionResult = new InventorySummary
            {
                Name = PageResult.Module,
                Image = PageResult.Image,
                Description = string.Format(BradefenLocalization.Instance.GetLocalizedString("Strings", "DNSInventoryWizardEndAction_1"), _dnsInventoryInformation.IpOrHostnames.Count)
            };

            return actionResult;
        }

        /// <summary>
        /// Serializes the four state fields to JSON, domain login included, tagged with this
        /// action's type; SetData accepts the same shape.
        /// </summary>
        public override Tuple<SerializableEndActionType, string> ToSerializableEndAction()
        {
            return new Tuple<SerializableEndActionType, string>(SerializableEndActionType.DNSInventoryWizardEndAction,
                Newtonsoft.Json.JsonConvert.SerializeObject(new SerializableEndActionDNS
                    { AdCredentials = _adDomainCredentials, DNSData = _dnsInventoryInformation, Customer = _userSelectedCustomer, CustomerSiteI3D = _selectedCustomerSiteI3D }));
        }

        /// <summary>
        /// Replaces any state pushed by pages with the stored payload; call it before MainTask or
        /// GetTaskSummary.
        /// </summary>
        public void SetData(SerializableEndActionDNS data)
        {
            _userSelectedCustomer = data.Customer;
            _dnsInventoryInformation = data.DNSData;
            _adDomainCredentials = data.AdCredentials;
            _selectedCustomerSiteI3D = data.CustomerSiteI3D;
        }
    }
}
