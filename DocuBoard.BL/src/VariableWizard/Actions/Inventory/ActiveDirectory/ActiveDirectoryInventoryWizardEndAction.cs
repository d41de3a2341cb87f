/*
 * Runs the last step of an Active Directory inventory wizard: it collects the customer, site,
 * domain login, filter and inventory choices that earlier pages push in, then reads the directory
 * and stores the result for that customer. MainTask reads the directory tree first, deletes the
 * customer's stored AD records, tags the tree with the customer and site, saves the root domain
 * and then the tree, and finally rebuilds the user-group and group-to-group assignments. Progress
 * and failure are reported through the VariableWizardTaskResult it is given. The same page data
 * can be saved as JSON by ToSerializableEndAction and restored by SetData, so the action can run
 * without the wizard pages.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Media.Imaging;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Monitoring.Helper;
using DocuBoard.BL.InventoryServices;
using DocuBoard.BL.Localization;
using DocuBoard.BL.VariableWizard.Actions.Summary;
using DocuBoard.BL.VariableWizard.SerializableEndActions;
using DocuBoard.BL.VariableWizard.SerializableEndActions.General;
using DocuBoard.BL.VariableWizard.WizardData;
using DocuBoard.BL.VariableWizard.WizardData.ActiveDirectoryFilter;
using DocuBoard.BL.VariableWizard.WizardData.AdministratorLogin;
using DocuBoard.BL.VariableWizard.WizardData.Deployment;
using DocuBoard.BL.VariableWizard.WizardData.Inventory.ActiveDirectory;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.ActiveDirectory.Contracts;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.Images;
using DocuBoard.Contracts.VariableWizard;
using DocuBoard.DataObjects.Entities;
using DocuBoard.Inventory.Implementation.Services.ActiveDirectory;
using Newtonsoft.Json;

namespace DocuBoard.BL.VariableWizard.Actions.Inventory.ActiveDirectory
{
    public class ActiveDirectoryInventoryWizardEndAction : VariableWizardEndAction
    {
        /// <summary>
        /// Used only by DeleteInventory, which clears the customer's stored AD records before the
        /// new tree is saved.
        /// </summary>
        private readonly IAssetManagementAdServerService _activeDirectoryServerService;

        /// <summary>
        /// Gets the login details in MainTask, then saves the OU tree and rebuilds the assignments.
        /// </summary>
        private readonly IActiveDirectoryService _activeDirectoryService;

        /// <summary>
        /// Read only by GetTaskSummary; neither serialization nor SetData sets it.
        /// </summary>
        private ActiveDirectoryInventoryWizardData _activeDirectoryData;
        /// <summary>
        /// Optional: when it or its Filter is null, MainTask uses the domain name as the search
        /// filter, and GetTaskSummary returns null while it is null.
        /// </summary>
        private ActiveDirectoryFilterWizardData _activeDirectoryFilter;
        /// <summary>
        /// Required by MainTask, which reads Domain, Username and Password before its try block, so
        /// a null here throws out of MainTask unreported.
        /// </summary>
        private InventoryWizardPageDomainLoginSelected _adDomainCredentials;
        /// <summary>
        /// Nullable; a null site is copied as null onto every tagged record and passed to
        /// GetRootDomain.
        /// </summary>
        private int? _selectedCustomerSiteI3D;
        /// <summary>
        /// Must be set before MainTask runs, since its Customer.I3D keys every delete, tag, domain
        /// save and assignment refresh.
        /// </summary>
        private CustomerWithOrder _userSelectedCustomer;

        /// <summary>
        /// The base class gets the Active Directory image from the image service and the localized
        /// module title.
        /// </summary>
        public ActiveDirectoryInventoryWizardEndAction(
            IImageService imageService,
            IActiveDirectoryService activeDirectoryService,
            IAssetManagementAdServerService activeDirectoryServerService
        ) : base(new BitmapImage(imageService.ActiveDirectory),
            BradefenLocalization.Instance.GetLocalizedString(I18n.Module_ActiveDirectory, I18n.Admin_Inventory))
        {
            _activeDirectoryService = activeDirectoryService;
            _activeDirectoryServerService = activeDirectoryServerService;
        }

        /// <summary>
        /// Sorts each pushed page result by its runtime type into the matching field. A later push
        /// of the same type replaces the earlier one, and any other type is ignored.
        /// </summary>
        public override void OnOtherPagePushData(object sender, IHaveVariableWizardData wizardData)
        {
            if (wizardData is InventoryWizardPageCustomerSelected inventoryDataCustomerSelected)
            {
                // The customer page supplies both the customer and the site, so the two always
                // change together here.
                _userSelectedCustomer = inventoryDataCustomerSelected.Customer;
                _selectedCustomerSiteI3D = inventoryDataCustomerSelected.SiteI3D;
            }
            else if (wizardData is InventoryWizardPageDomainLoginSelected inventoryWizardPageDomainLoginSelected)
            {
                _adDomainCredentials = inventoryWizardPageDomainLoginSelected;
            }
            else if (wizardData is ActiveDirectoryFilterWizardData activeDirectoryFilterWizardData)
            {
                _activeDirectoryFilter = activeDirectoryFilterWizardData;
            }
            else if (wizardData is ActiveDirectoryInventoryWizardData activeDirectoryInventoryWizardData)
            {
                _activeDirectoryData = activeDirectoryInventoryWizardData;
            }
        }

        /// <summary>
        /// Walks the OU tree depth first and writes the chosen customer and site ids onto the unit,
        /// onto every object in each of its collections, and then onto each child unit. A null unit
        /// or a null collection is skipped.
        /// </summary>
        private void SetCustomerAndCustomerSiteI3DRecursive(
            AssetManagementADOrganizationalUnitDTO ou
        )
        {
            if (ou == null)
            {
                return;
            }

            // Throws if no customer has been set, because Customer is dereferenced without a null
            // check.
            ou.CustomerI3D = _userSelectedCustomer.Customer.I3D;
            ou.CustomerSiteI3D = _selectedCustomerSiteI3D;
            ou.ADBuiltInDomains?.ToList().ForEach(x => x.CustomerI3D = _userSelectedCustomer.Customer.I3D);
            ou.ADBuiltInDomains?.ToList().ForEach(x => x.CustomerSiteI3D = _selectedCustomerSiteI3D);
            ou.ADComputers?.ToList().ForEach(x => x.CustomerI3D = _userSelectedCustomer.Customer.I3D);
            ou.ADComputers?.ToList().ForEach(x => x.CustomerSiteI3D = _selectedCustomerSiteI3D);
            ou.ADContacts?.ToList().ForEach(x => x.CustomerI3D = _userSelectedCustomer.Customer.I3D);
            ou.ADContacts?.ToList().ForEach(x => x.CustomerSiteI3D = _selectedCustomerSiteI3D);
            ou.ADForeignSecurityPrincipals?.ToList().ForEach(x => x.CustomerI3D = _userSelectedCustomer.Customer.I3D);
            ou.ADForeignSecurityPrincipals?.ToList().ForEach(x => x.CustomerSiteI3D = _selectedCustomerSiteI3D);
            ou.ADGroups?.ToList().ForEach(x => x.CustomerI3D = _userSelectedCustomer.Customer.I3D);
            ou.ADGroups?.ToList().ForEach(x => x.CustomerSiteI3D = _selectedCustomerSiteI3D);
            ou.ADInetOrgPersons?.ToList().ForEach(x => x.CustomerI3D = _userSelectedCustomer.Customer.I3D);
            ou.ADInetOrgPersons?.ToList().ForEach(x => x.CustomerSiteI3D = _selectedCustomerSiteI3D);
            ou.ADUsers?.ToList().ForEach(x => x.CustomerI3D = _userSelectedCustomer.Customer.I3D);
            ou.ADUsers?.ToList().ForEach(x => x.CustomerSiteI3D = _selectedCustomerSiteI3D);
            ou.ADVolumes?.ToList().ForEach(x => x.CustomerI3D = _userSelectedCustomer.Customer.I3D);
            ou.ADVolumes?.ToList().ForEach(x => x.CustomerSiteI3D = _selectedCustomerSiteI3D);
            // Recursion ends at units whose OrganizationalUnits is null or empty.
            ou.OrganizationalUnits?.ToList().ForEach(SetCustomerAndCustomerSiteI3DRecursive);
        }

        protected override async Task MainTask(VariableWizardTaskResult mainTaskResult, CancellationToken token)
        {
            // The service is given the wizard's login before any call, so its later save and
            // refresh calls run with these credentials.
            _activeDirectoryService.Domain = _adDomainCredentials.Domain;
            _activeDirectoryService.Password = _adDomainCredentials.Password;
            _activeDirectoryService.UserName = _adDomainCredentials.Username;
            try
            {
                // The first argument is the search filter: when no filter page pushed data, or its
                // Filter is null, the domain string itself is passed in its place.
                var allActiveDirectoryElements = new ActiveDirectoryHelper(new InventoryLogger())
                    .GetAllActiveDirectoryInformation(_activeDirectoryFilter?.Filter ?? _adDomainCredentials.Domain, _adDomainCredentials.Domain, _adDomainCredentials.Username,
                        _adDomainCredentials.Password);
                // Only the first returned element is tagged and saved. If the read returns
                // nothing, the task stops before anything is deleted.
                var firstOrDefault = allActiveDirectoryElements.FirstOrDefault();
                if (firstOrDefault == null)
                {
                    // Only this early stop and the error branches return; the customer's stored
                    // data is untouched at this point.
                    mainTaskResult.CancelTask(BradefenLocalization.Instance.GetLocalizedString(I18n.Error_Data_Error, I18n.Admin_Inventory), null, VariableWizardSuccessState.Error);
                    return;
                }
                mainTaskResult.UpdateWorkingMessage(BradefenLocalization.Instance.GetLocalizedString(I18n.Admin_Delete,
                    I18n.Admin_Inventory));
                // Deletion finishes after the read and before the save, so the saved tree
                // replaces the customer's earlier inventory instead of adding to it. Every delete
                // is keyed by customer only, not by site.
                await Task.Run(DeleteInventory, token);
                mainTaskResult.UpdateWorkingMessage(BradefenLocalization.Instance.GetLocalizedString(I18n.Admin_Delete_Successful, I18n.Common_Data));
                mainTaskResult.UpdateWorkingMessage(BradefenLocalization.Instance.GetLocalizedString(I18n.Admin_Delete_Successful, I18n.Common_Data));
                // Tagging runs after the delete and before both saves, so everything written below
                // carries the current customer and site.
                SetCustomerAndCustomerSiteI3DRecursive(firstOrDefault);
                try
                {
                    // Builds the root domain object with the customer and site ids already
                    // attached, separately from the OU tree read above.
                    var domain = new ActiveDirectoryHelper(new InventoryLogger())
                        .GetRootDomain(_adDomainCredentials.Domain, _adDomainCredentials.Username,
                            _adDomainCredentials.Password, _userSelectedCustomer.Customer.I3D, _selectedCustomerSiteI3D);
                    if (domain != null)
                    {
                        // The domain is saved only when GetRootDomain returned one.
                        var ret = await Caliburn.Micro.IoC.Get<Contracts.ActiveDirectory.Contracts.IActiveDirectoryDomainService>().SaveFullDomain(domain);
                    }
                }
                catch (Exception ex)
                {
                    // The exception is reported through CancelTask but not rethrown, so execution
                    // continues to the OU tree save below.
                    mainTaskResult.CancelTask($"{BradefenLocalization.Instance.GetLocalizedString(I18n.Error_Unknown, I18n.Admin_Inventory)}{ex.Message}", null, VariableWizardSuccessState.Error);
                }
                mainTaskResult.UpdateWorkingMessage(BradefenLocalization.Instance.GetLocalizedString(I18n.Inv_SaveEntries, I18n.Admin_Inventory));
                // Saves the tagged tree from the root unit down, honoring the cancellation token.
                var result = await _activeDirectoryService.SaveAdOrganizatonalUnitRecursivlyAsync(firstOrDefault, token);
                if (result.IsError)
                {
                    // Returning here skips the success message and the assignment refresh.
                    mainTaskResult.CancelTask($"{BradefenLocalization.Instance.GetLocalizedString(I18n.Error_Data_Error, I18n.Admin_Inventory)}{result.Message}", null,
                        VariableWizardSuccessState.Error);
                    return;
                }
            }
            catch (Exception e)
            {
                // Catches failures from the read, the delete and the tree save, including the
                // WhenAll exception described on DeleteInventory.
                mainTaskResult.CancelTask($"{BradefenLocalization.Instance.GetLocalizedString(I18n.Error_Unknown, I18n.Admin_Inventory)}{e.Message}", null, VariableWizardSuccessState.Error);
                return;
            }

            // Reached only after the read, delete and save have all passed; the assignment refresh
            // after it sits outside the try, so an exception there leaves MainTask.
            mainTaskResult.FinishTask(BradefenLocalization.Instance.GetLocalizedString(I18n.Inv_SaveEntriesSuccess, I18n.Admin_Inventory));

            mainTaskResult.UpdateWorkingMessage(BradefenLocalization.Instance.GetLocalizedString(I18n.Admin_Execute, I18n.Admin_Inventory));
            // Assignments are rebuilt only after the new users and groups are stored, since they
            // are keyed by the same customer.
            var refreshResult = await RefreshAssignments();
            if (refreshResult.IsError)
            {
                mainTaskResult.CancelTask($"{BradefenLocalization.Instance.GetLocalizedString(I18n.Error_Unknown, I18n.Admin_Inventory)}{refreshResult.Message}", null, VariableWizardSuccessState.Error);
                return;
            }

            mainTaskResult.FinishTask(BradefenLocalization.Instance.GetLocalizedString(I18n.Admin_Execute_Successful, I18n.Admin_Inventory));
        }

        /// <summary>
        /// Starts all nine deletes at once and waits for all of them. If any fails, WhenAll throws
        /// once all have completed. The call in MainTask sits inside its try, so the exception
        /// is reported there.
        /// </summary>
        private async Task DeleteInventory()
        {
            // All nine calls start before the first await, so the deletes run concurrently with no
            // order among them.
            var deleteTasks = new List<Task>();
            // Organizational units are deleted through a filter object holding only the customer
            // id; the other eight use the customer id directly.
            deleteTasks.Add(_activeDirectoryServerService.DeleteAssetManagementAdOrganizationalUnitByFilter(
                new AssetManagementADOrganizationalUnitFilter { CustomerI3D = _userSelectedCustomer.Customer.I3D }));
            deleteTasks.Add(
                _activeDirectoryServerService.DeleteAssetManagementAdUserFromCustomer(_userSelectedCustomer.Customer.I3D));
            deleteTasks.Add(
                _activeDirectoryServerService.DeleteAssetManagementAdGroupFromCustomer(_userSelectedCustomer.Customer.I3D));
            deleteTasks.Add(
                _activeDirectoryServerService.DeleteAssetManagementAdContactFromCustomer(_userSelectedCustomer.Customer
                    .I3D));
            deleteTasks.Add(
                _activeDirectoryServerService.DeleteAssetManagementAdComputerFromCustomer(_userSelectedCustomer.Customer
                    .I3D));
            deleteTasks.Add(
                _activeDirectoryServerService.DeleteAssetManagementAdVolumeFromCustomer(_userSelectedCustomer.Customer
                    .I3D));
            deleteTasks.Add(
                _activeDirectoryServerService.DeleteAssetManagementAdInetOrgPersonFromCustomer(_userSelectedCustomer
                    .Customer.I3D));
            deleteTasks.Add(
                _activeDirectoryServerService.DeleteAssetManagementAdSecurityPrincipalFromCustomer(
                    _userSelectedCustomer.Customer.I3D));
            deleteTasks.Add(
                _activeDirectoryServerService.DeleteAssetManagementAdBuiltInDomainFromCustomer(_userSelectedCustomer
                    .Customer.I3D));

            await Task.WhenAll(deleteTasks);
        }

        /// <summary>
        /// Runs the two refreshes in sequence for a one-element list holding the current customer's
        /// id, and stops at the first failure. If the user-group refresh fails, its result is
        /// returned and the group-to-group refresh never runs.
        /// </summary>
        private async Task<Result> RefreshAssignments()
        {
            var resultUserGroup =
                await _activeDirectoryService.RefreshAdUserGroupAssignments(new List<int>
                    { _userSelectedCustomer.Customer.I3D });
            if (resultUserGroup.IsError)
            {
                return resultUserGroup;
            }

            var resultGroupToGroup =
                await _activeDirectoryService.RefreshAdGroupToGroupAssignments(new List<int>
                    { _userSelectedCustomer.Customer.I3D });
            if (resultGroupToGroup.IsError)
            {
                return resultGroupToGroup;
            }

            // A fresh success result is returned instead of either refresh result, so any success
            // message they carry is dropped.
            return Result.AsSuccess();
        }

        /// <summary>
        /// Returns null, meaning no summary, when no filter was pushed or the inventory page
        /// explicitly turned AD inventory off. A missing inventory page counts as on: with a filter
        /// set and _activeDirectoryData null, the comparison null == false is false, so a summary
        /// is built.
        /// </summary>
        public override InventorySummary GetTaskSummary()
        {
            if (_activeDirectoryFilter == null || _activeDirectoryData?.InventoryActiveDirectory == false)
            {
                return null;
            }

            var inv = new InventorySummary
            {
                Name = PageResult.Module,
                Image = PageResult.Image,
                Description = BradefenLocalization.Instance.GetLocalizedString(I18n.Module_ActiveDirectory, I18n.Admin_Inventory)
            };
            return inv;
        }

        /// <summary>
        /// Pairs the action type tag with a JSON payload of credentials, filter, customer and site;
        /// SetData reads the same four fields back.
        /// </summary>
        public override Tuple<SerializableEndActionType, string> ToSerializableEndAction()
        {
            return new Tuple<SerializableEndActionType, string>(SerializableEndActionType.ActiveDirectoryInventoryWizardEndAction,
                JsonConvert.SerializeObject(new SerializableEndActionAD
                {
                    AdCredentials = _adDomainCredentials,
                    AdFilter = _activeDirectoryFilter,
                    Customer = _userSelectedCustomer,
                    CustomerSiteI3D = _selectedCustomerSiteI3D
                }));
        }

        /// <summary>
        /// Restores the four serialized fields so MainTask can run without the wizard pages;
        /// _activeDirectoryData is left as it was.
        /// </summary>
        public void SetData(SerializableEndActionAD data)
        {
            _adDomainCredentials = data.AdCredentials;
            _activeDirectoryFilter = data.AdFilter;
            _userSelectedCustomer = data.Customer;
            _selectedCustomerSiteI3D = data.CustomerSiteI3D;
        }
    }
}
