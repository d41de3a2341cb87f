/*
 * Runs the DHCP step at the end of an inventory wizard. Once other pages have pushed the host
 * list, the domain login and the customer, it reads each DHCP server's details through
 * IDHCPService and saves them under the chosen customer and site. MainTask gives every host its
 * own sub-result, skips hosts once cancellation is requested, and runs InventoryItem for the rest,
 * at most ten at a time. InventoryItem turns every exception into a warning on its own host, so
 * one failing server does not stop the others. ToSerializableEndAction and SetData store and
 * restore the same four fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Media.Imaging;
using DocuBoard.BL.DHCP.Contracts;
using DocuBoard.BL.Localization;
using DocuBoard.BL.VariableWizard.Actions.Summary;
using DocuBoard.BL.VariableWizard.SerializableEndActions;
using DocuBoard.BL.VariableWizard.SerializableEndActions.General;
using DocuBoard.BL.VariableWizard.WizardData;
using DocuBoard.BL.VariableWizard.WizardData.AdministratorLogin;
using DocuBoard.BL.VariableWizard.WizardData.Deployment;
using DocuBoard.BL.VariableWizard.WizardData.Inventory.DHCP;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.Images;
using DocuBoard.Contracts.VariableWizard;
using DocuBoard.DataObjects.Entities;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.BL.VariableWizard.Actions.Inventory.DHCP
{
    public class DHCPInventoryWizardEndAction : VariableWizardEndAction
    {
        private readonly IDHCPService _dhcpService;
        private DHCPInventoryWizardData _dhcpInventoryInformation;
        /// <summary>
        /// InventoryItem reads this without null checks; if no login was pushed, the resulting
        /// exception is caught there and reported as a warning on that host.
        /// </summary>
        private InventoryWizardPageDomainLoginSelected _adDomainCredentials;
        private CustomerWithOrder _userSelectedCustomer;
        private int? _selectedCustomerSiteI3D;

        /// <summary>
        /// The image service is used only for the action icon and is not kept.
        /// </summary>
        public DHCPInventoryWizardEndAction(IDHCPService dhcpService, IImageService imageService) : base(new BitmapImage(imageService.DHCP), BradefenLocalization.Instance.GetLocalizedString("Strings", "DHCPInventoryWizardEndAction_2"))
        {
            _dhcpService = dhcpService;
        }

        /// <summary>
        /// Matched by type; a later push of the same type overwrites the earlier one, and other
        /// types are ignored.
        /// </summary>
        public override void OnOtherPagePushData(object sender, IHaveVariableWizardData wizardData)
        {
            if (wizardData is DHCPInventoryWizardData dhcpInventoryData)
            {
                _dhcpInventoryInformation = dhcpInventoryData;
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
            mainTaskResult.UpdateWorkingMessage(BradefenLocalization.Instance.GetLocalizedString("Strings", "DHCPInventoryWizardEndAction_TaskProgress"));

            // Sub-results for all hosts are created up front in list order, so hosts skipped by
            // cancellation still appear, marked as warnings.
            var deviceResults = _dhcpInventoryInformation.HostnameOrIpToInventory.Select(x => mainTaskResult.CreateSubResult(x, BradefenLocalization.Instance.GetLocalizedString("Strings", "DHCPInventoryWizardEndAction_DeviceCreateResult"))).ToList();
            var runningTasks = new List<Task>();
            for (var i = 0; i < _dhcpInventoryInformation.HostnameOrIpToInventory.Count; i++)
            {
                var i1 = i;
                var deviceResult = deviceResults[i1];
                // Checked only before a host starts; hosts already running see the token inside
                // InventoryItem.
                if (token.IsCancellationRequested)
                {
                    deviceResult.CancelTask(BradefenLocalization.Instance.GetLocalizedString("Strings", "DHCPInventoryWizardEndAction_TaskCanceled"), null, VariableWizardSuccessState.Warning);
                    continue;
                }

                // i1 copies the counter because a for-loop variable is shared by every iteration;
                // deviceResult is already a per-iteration local.
                runningTasks.Add(Task.Run(() => InventoryItem(token, deviceResult, _dhcpInventoryInformation.HostnameOrIpToInventory[i1])));
                // Throttle to ten concurrent hosts: finished tasks are dropped and the loop waits
                // for any running one before starting the next. Dropping them loses no exception,
                // since InventoryItem catches its own.
                while (runningTasks.Count() >= 10)
                {
                    runningTasks.RemoveWhere(x => x.Status == TaskStatus.RanToCompletion || x.Status == TaskStatus.Canceled || x.Status == TaskStatus.Faulted);
                    if (runningTasks.Count > 0)
                    {
                        await Task.WhenAny(runningTasks);
                    }
                }
            }

            // Waits only for tasks still in the list; the dropped ones have already completed.
            await Task.WhenAll(runningTasks);

            mainTaskResult.FinishTask(BradefenLocalization.Instance.GetLocalizedString("Strings", "DHCPInventoryWizardEndAction_TaskFinished"));
        }

        /// <summary>
        /// Per-host sequence: fetch details, stamp customer and site, check cancellation, save,
        /// then finish the sub-result.
        /// </summary>
        private async Task InventoryItem(CancellationToken token, VariableWizardTaskResult deviceResult, string ipOrHostname)
        {
            try
            {
                deviceResult.UpdateWorkingMessage(BradefenLocalization.Instance.GetLocalizedString("Strings", "DHCPInventoryWizardEndAction_UpdateMessage_2"));
                // Progress from the service is forwarded into this host's sub-result through the
                // callback.
                var result = await _dhcpService.FetchDHCPServerDetails(ipOrHostname, _adDomainCredentials.Domain, _adDomainCredentials.Username,
                    _adDomainCredentials.Password, deviceResult.UpdateWorkingMessageFromIResult(), token);

                result.CustomerI3D = _userSelectedCustomer.Customer.I3D;
                result.CustomerSiteI3D = _selectedCustomerSiteI3D;

                // A cancellation seen after the fetch discards the fetched details without saving
                // them.
                if (token.IsCancellationRequested)
                {
                    deviceResult.CancelTask(BradefenLocalization.Instance.GetLocalizedString("Strings", "DHCPInventoryWizardEndAction_TaskCanceled"), null, VariableWizardSuccessState.Warning);
                    return;
                }

                deviceResult.UpdateWorkingMessage(BradefenLocalization.Instance.GetLocalizedString("Strings", "DHCPInventoryWizardEndAction_UpdateMessage_4"));
                var saveResult = await _dhcpService.SaveDHCPServerConfigurationAsync(result, token);
                // A refused save ends this host as a warning with the service message.
                if (saveResult.IsError)
                {
                    deviceResult.CancelTask(saveResult.Message, null, VariableWizardSuccessState.Warning);
                    return;
                }

                deviceResult.FinishTask(BradefenLocalization.Instance.GetLocalizedString("Strings", "DHCPInventoryWizardEndAction_TaskFinished"));
            }
            catch (Exception e)
            {
                // Any exception ends this host as a warning with the exception message instead of
                // faulting the task.
                deviceResult.CancelTask(e.Message, null, VariableWizardSuccessState.Warning);
            }
        }

        /// <summary>
        /// Returns null when the host list is null or empty; otherwise, for example, five hosts
        /// give a description formatted with 5.
        /// </summary>
        public override InventorySummary GetTaskSummary()
        {
            if (_dhcpInventoryInformation?.HostnameOrIpToInventory == null || _dhcpInventoryInformation.HostnameOrIpToInventory.Count == 0)
            {
                return null;
            }

            var actionResult = new InventorySummary
            {
                Name = PageResult.Module,
                Image = PageResult.Image,
                Description = string.Format(BradefenLocalization.Instance.GetLocalizedString("Strings", "DHCPInventoryWizardEndAction_1"), _dhcpInventoryInformation.HostnameOrIpToInventory.Count)
            };

            return actionResult;
        }

        /// <summary>
        /// Serializes the four state fields to JSON, domain login included, tagged with this
        /// action's type; SetData accepts the same shape.
        /// </summary>
        public override Tuple<SerializableEndActionType, string> ToSerializableEndAction()
        {
            return new Tuple<SerializableEndActionType, string>(SerializableEndActionType.DHCPInventoryWizardEndAction,
                Newtonsoft.Json.JsonConvert.SerializeObject(new SerializableEndActionDHCP
                    { AdCredentials = _adDomainCredentials, DHCPData = _dhcpInventoryInformation, Customer = _userSelectedCustomer, CustomerSiteI3D = _selectedCustomerSiteI3D }));
        }

        /// <summary>
        /// Replaces any state pushed by pages with the stored payload; call it before MainTask or
        /// GetTaskSummary.
        /// </summary>
        public void SetData(SerializableEndActionDHCP data)
        {
            _userSelectedCustomer = data.Customer;
            _dhcpInventoryInformation = data.DHCPData;
            _adDomainCredentials = data.AdCredentials;
            _selectedCustomerSiteI3D = data.CustomerSiteI3D;
        }
    }
}
