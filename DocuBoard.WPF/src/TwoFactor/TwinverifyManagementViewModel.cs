/*
 * Drives a window for managing activated Twinverify users. It loads customers, customer sites and
 * activated users from web services, builds a searchable customer/site tree from them and offers
 * commands to delete users, resend PIN grid mails, enable push and activate new users. LoadData
 * fetches the three lists concurrently, shows any collected load errors in one message box, then
 * builds CustomerTree and ActivatedUsers from the loaded lists. Two child view models are resolved
 * from the IoC container at construction, initialized with this instance after loading, and told
 * to reload when the tree selection changes or users are deleted. Commands that call a service
 * raise IsLoading around the call, log failures, and update the local ActivatedUsers collection
 * from the data the service returns instead of reloading everything.
 */
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.CustomerArea;
using TaldaLia.Bradefen.WebServices.Entities.Sales.Customers;
using TaldaLia.Bradefen.WebServices.Entities.TwoFactor;
using TaldaLia.Bradefen.WebServices.Entities.TwoFactor.DTOs;
using TaldaLia.Bradefen.WebServices.Entities.TwoFactor.Filter;
using Bradefen.Data.WebServices.Sales.Customers;
using DevExpress.Mvvm;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Authlogics;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Logging;
using DocuBoard.WPF.Helpers;
using DocuBoard.WPF.Implementations;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.TwoFactor.Models;
using DocuBoard.WPF.Views.TwoFactor.Views.Dialogs;
using DocuBoard.WPF.Views.TwoFactor.Views.UserManagement;
using DocuBoard.WPF.Views.TwoFactor.Views.WorkGroupInformation;
using Zenvirix.MVVM.Util.Implementations.Manager;
using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Util.Extensions;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;

namespace DocuBoard.WPF.Views.TwoFactor
{
    public class TwinverifyManagementViewModel : RiverViewModel
    {
        private readonly ICustomerService _customerService;
        private readonly ICustomerSiteService _customerSiteService;
        private readonly ITwinverifyService _twinverifyService;
        private readonly IWindowManager _windowManager;

        /// <summary>
        /// Shared by the three concurrent loaders. Each loader appends a message when it fails, and
        /// LoadData shows and empties the list once all loads have finished.
        /// </summary>
        private List<string> _errorMessages;
        private List<ActivatedTwinverifyUserDTO> _loadedActivatedTwinverifyUser;
        private List<CustomerPreviewDTO> _loadedCustomers;
        /// <summary>
        /// Only read when building the tree, where sites are matched to customers by CustomerI3D.
        /// </summary>
        private List<CustomerSiteDTO> _loadedCustomerSites;

        private UserManagementViewModel _userManagementViewModel;
        private WorkgroupInformationViewModel _workgroupInformationViewModel;
        /// <summary>
        /// Built from the loaded lists rather than fetched. In this class the instance created in
        /// InitializeLists is only cleared and refilled in place, never replaced.
        /// </summary>
        private ObservableCollection<CustomLightweightTreeModel> _customerTree;
        private CustomLightweightTreeModel _selectedTreeItem;
        private ObservableCollection<ActivatedUserModel> _activatedUsers;
        /// <summary>
        /// Supplies the user I3Ds for delete, resend and push, and the single template user for
        /// activating another workgroup user.
        /// </summary>
        private ObservableCollection<ActivatedUserModel> _selectedActivatedUsers;
        private string _searchText;

        /// <summary>
        /// The child view models and all collections are created before the services are stored, so
        /// every list property is non-null before DoInitialize or any binding reads it.
        /// </summary>
        public TwinverifyManagementViewModel(IMessageManager messageManager, ICustomerService customerService, ICustomerSiteService customerSiteService, ITwinverifyService twinverifyService, IWindowManager windowManager)
            : base(messageManager, LocalizedStrings.SecurityShellView_AuthlogicsManagement, WindowSettings.WithSize(1500, 806, 1000, 603), true)
        {
            InitializeImportantObjects();
            _customerService = customerService;
            _customerSiteService = customerSiteService;
            _twinverifyService = twinverifyService;
            _windowManager = windowManager;
        }

        public ObservableCollection<CustomLightweightTreeModel> CustomerTree
        {
            get => _customerTree;

            set => Set(ref _customerTree, value);
        }

        public CustomLightweightTreeModel SelectedTreeItem
        {
            get => _selectedTreeItem;

            set
            {
                Set(ref _selectedTreeItem, value);
                // Each change of selection starts both child reloads without awaiting them, so
                // they run alongside each other and alongside later selection changes.
                UserManagementViewModel?.LoadUsers().Forget();
                WorkgroupInformationViewModel?.LoadWorkgroupDevices().Forget();
            }
        }

        /// <summary>
        /// Customer nodes and site nodes are both built with their customer's I3D, so selecting a
        /// site still yields the owning customer here.
        /// </summary>
        public int? SelectedCustomerI3D => SelectedTreeItem?.CustomerI3D;

        public string CustomerNameFromSelectedTreeItem
        {
            get
            {
                // Returns an empty string when nothing is selected or the id is 0, and null when
                // the id is not among the loaded customers.
                if (SelectedCustomerI3D == null || SelectedCustomerI3D == 0)
                    return string.Empty;
                return _loadedCustomers.FirstOrDefault(x => x.I3D == SelectedCustomerI3D)?.Name;
            }
        }

        public List<ActivatedTwinverifyUserDTO> LoadedActivatedTwinverifyUser
        {
            get => _loadedActivatedTwinverifyUser;

            set => Set(ref _loadedActivatedTwinverifyUser, value);
        }

        public List<CustomerPreviewDTO> LoadedCustomers
        {
            get => _loadedCustomers;

            set => Set(ref _loadedCustomers, value);
        }

        public ObservableCollection<ActivatedUserModel> ActivatedUsers
        {
            get => _activatedUsers;

            set => Set(ref _activatedUsers, value);
        }

        public ObservableCollection<ActivatedUserModel> SelectedActivatedUsers
        {
            get => _selectedActivatedUsers;

            set => Set(ref _selectedActivatedUsers, value);
        }

        public string SearchText
        {
            get => _searchText;

            set
            {
                // Null is stored as an empty string so FilterTree's Contains calls always receive
                // a string. An empty search matches every display text and keeps the whole tree.
                Set(ref _searchText, value ?? string.Empty);
                // The tree is regenerated from the loaded lists on every change of the text, so
                // after each search the nodes are new objects and the previous ones are discarded.
                CustomerTree.Clear();
                CustomerTree.AddRange(GenerateTreeData(_searchText, true));
            }
        }

        public UserManagementViewModel UserManagementViewModel
        {
            get => _userManagementViewModel;
            set => Set(ref _userManagementViewModel, value);
        }

        public WorkgroupInformationViewModel WorkgroupInformationViewModel
        {
            get => _workgroupInformationViewModel;
            set => Set(ref _workgroupInformationViewModel, value);
        }

        public ICommand ClearSearchTextCommand
        {
            get; set;
        }

        public ICommand ReloadCommand
        {
            get; set;
        }

        public ICommand OpenHelpCommand
        {
            get; set;
        }

        public ICommand ResendPinGridMailCommand
        {
            get; set;
        }

        public ICommand EnablePushCommand
        {
            get; set;
        }

        public ICommand DeleteUsersCommand
        {
            get; set;
        }

        public ICommand ActivateAnotherNonDomainJoinedUserCommand
        {
            get; set;
        }

        public ICommand ActivateCustomDomainJoinedUserCommand
        {
            get; set;
        }

        protected override async Task DoInitialize()
        {
            // Loading must finish first, because the children are handed this instance only once
            // CustomerTree and ActivatedUsers are filled. Their initialization is then started
            // without awaiting.
            await LoadData();
            UserManagementViewModel.Initialize(new UserManagementViewModelInitParams(this)).Forget();
            WorkgroupInformationViewModel.Initialize(new WorkgroupInformationViewModelInitParams(this)).Forget();
        }

        private void InitializeImportantObjects()
        {
            UserManagementViewModel = IoC.Get<UserManagementViewModel>();
            WorkgroupInformationViewModel = IoC.Get<WorkgroupInformationViewModel>();
            // Every collection gets an empty instance here, so code that reads them before a load,
            // or after a failed one, sees empty lists rather than null.
            InitializeLists();
        }

        private void InitializeLists()
        {
            _errorMessages = new List<string>();
            LoadedCustomers = new List<CustomerPreviewDTO>();
            _loadedCustomerSites = new List<CustomerSiteDTO>();
            LoadedActivatedTwinverifyUser = new List<ActivatedTwinverifyUserDTO>();
            CustomerTree = new ObservableCollection<CustomLightweightTreeModel>();
            ActivatedUsers = new ObservableCollection<ActivatedUserModel>();
            SelectedActivatedUsers = new ObservableCollection<ActivatedUserModel>();
        }

        public override void InitCommands()
        {
            ClearSearchTextCommand = new DelegateCommand(ClearSearchText);
            ReloadCommand = new AsyncCommand(ReloadData);
            OpenHelpCommand = new DelegateCommand(OpenHelp);
            // Resend and delete only need a non-empty selection. Push and both activation commands
            // use the stricter checks further down.
            ResendPinGridMailCommand = new AsyncCommand(ResendPinGridMail, IsUserSelected);
            DeleteUsersCommand = new AsyncCommand(DeleteUsers, IsUserSelected);
            EnablePushCommand = new AsyncCommand(EnablePush, CanEnablePush);
            ActivateAnotherNonDomainJoinedUserCommand = new AsyncCommand(ActivateAnotherNonJoinedDomainUser, CanActivate);
            ActivateCustomDomainJoinedUserCommand = new AsyncCommand(ActivateCustomJoinedDomainUser, CanActivateCustomDomainJoinedUser);
        }

        #region Initializing

        private async Task LoadData()
        {
            // The three requests run concurrently. A failing one leaves its list unchanged (empty
            // on the first load, cleared on reload) and adds to _errorMessages instead of
            // throwing.
            await Task.WhenAll(
                LoadCustomers(),
                LoadCustomerSites(),
                LoadActivatedAuthlogicsUsers());

            if (_errorMessages.Any())
            {
                // All load failures are joined into one dialog, one message per line. The list is
                // emptied afterwards so the next load starts without old messages.
                MessageManager.ShowError(string.Join(Environment.NewLine, _errorMessages), LocalizedStrings.Warning, MessageBoxButton.OK, MessageBoxImage.Hand);
                _errorMessages.Clear();
            }

            // The tree and the user rows are built even after a partial failure, from whichever
            // lists did load.
            CustomerTree.AddRange(GenerateTreeData(string.Empty));
            GenerateActivatedUsers();
        }

        private async Task LoadCustomers()
        {
            // An empty search string is passed, so the customer list is whatever this service
            // returns for it. Only these customers appear in the tree, and only their users appear
            // in ActivatedUsers.
            Result<List<CustomerPreviewDTO>> res = await _customerService.SearchCustomersWithAssetManagementEntrys(string.Empty);
            if (res.IsError)
            {
                _errorMessages.Add(LocalizedStrings.UpdateDeviceOverviewViewModel_LoadCustomers_Beim_Laden_der_Kunden_ist_ein_Fehler_aufgetreten_);
                DocuBoardLogging.DocuBoardUiLogger.Error($"Fehler beim Herunterladen der Kunden: {GetType()}", res.Exception);
                return;
            }
            LoadedCustomers = res.Data.ToList();
        }

        private async Task LoadCustomerSites()
        {
            Result<List<CustomerSiteDTO>> res = await _customerSiteService.GetCustomerSites(new CustomerSiteFilter());
            if (res.IsError)
            {
                _errorMessages.Add(LocalizedStrings.UpdateDeviceOverviewViewModel_LoadCustomerSites_Beim_Laden_der_Standorte_ist_ein_Fehler_aufgetreten_);
                DocuBoardLogging.DocuBoardUiLogger.Error($"Fehler beim Herunterladen der Kundenstandorte: {GetType()}", res.Exception);
                return;
            }
            _loadedCustomerSites = res.Data;
        }

        private async Task LoadActivatedAuthlogicsUsers()
        {
            Result<List<ActivatedTwinverifyUserDTO>> res = await _twinverifyService.GetActivatedTwinverifyUsersByFilter(new ActivatedTwinverifyUserFilter());
            if (res.IsError)
            {
                // Unlike the other loaders, this one shows the service's own message rather than a
                // localized text.
                _errorMessages.Add(res.Message);
                DocuBoardLogging.DocuBoardUiLogger.Error($"Fehler beim Herunterladen der aktivierten Twinverify Benutzer: {GetType()}", res.Exception);
                return;
            }
            LoadedActivatedTwinverifyUser = res.Data;
        }

        #endregion Initializing

        #region Commands

        private bool IsUserSelected()
        {
            // EmptyIfNull makes the check return false instead of throwing if the selection
            // collection is null.
            return SelectedActivatedUsers.EmptyIfNull().Any();
        }

        private async Task DeleteUsers()
        {
            MessageBoxResult result = MessageManager.Show(LocalizedStrings.AuthlogicsManagementViewModel_DeleteUsers_Möchten_Sie_die_ausgewählten_Benutzer_wirklich_löschen_, LocalizedStrings.AuthlogicsManagementViewModel_DeleteUsers_Benutzer_löschen, MessageBoxButton.YesNo, MessageBoxImage.Question);
            if (result != MessageBoxResult.Yes)
                return;

            LoadingText = LocalizedStrings.AuthlogicsManagementViewModel_DeleteUsers_Lösche_Benutzer____;
            using (IsLoadingHelper.Set(x => IsLoading = x))
            {
                // The filter carries the I3Ds of all selected rows, and the service answers with
                // the I3Ds it actually deleted.
                Result<List<long>> deleteResult = await _twinverifyService.DeleteTwinverifyUsersByFilter(new ActivatedTwinverifyUserFilter { I3Ds = SelectedActivatedUsers.Select(x => x.I3D).ToList() });
                if (deleteResult.IsError)
                {
                    MessageManager.ShowError(LocalizedStrings.UserManagementViewModel_Save_Beim_Löschen_der_Twinverify_User_ist_ein_Fehler_aufgetreten_, LocalizedStrings.Warning, MessageBoxButton.OK, MessageBoxImage.Hand);
                    DocuBoardLogging.DocuBoardUiLogger.Error($"Fehler beim Löschen der Twinverify User: {GetType()}", deleteResult.Exception);
                    return;
                }

                // Only rows whose I3D the service returned are removed, so a user the service did
                // not delete stays visible. Returned I3Ds with no matching row are ignored.
                foreach (long i3d in deleteResult.Data)
                {
                    ActivatedUserModel activatedAuthlogicsUser = ActivatedUsers.FirstOrDefault(x => x.I3D == i3d);
                    if (activatedAuthlogicsUser != null)
                        ActivatedUsers.Remove(activatedAuthlogicsUser);
                }

                // Both child views are told to reload without awaiting, the same as after a tree
                // selection change.
                UserManagementViewModel?.LoadUsers().Forget();
                WorkgroupInformationViewModel?.LoadWorkgroupDevices().Forget();
            }

            // The confirmation is shown after the using block, so the loading indicator is already
            // off when it appears.
            MessageManager.Show(LocalizedStrings.AuthlogicsManagementViewModel_DeleteUsers_Benutzer_wurden_gelöscht_, LocalizedStrings.AuthlogicsManagementViewModel_DeleteUsers_Benutzer_gelöscht, MessageBoxButton.OK, MessageBoxImage.Asterisk);
        }

        private async Task ResendPinGridMail()
        {
            LoadingText = LocalizedStrings.AuthlogicsManagementViewModel_ResendPinGridMail_Versende_Mail____;
            using (IsLoadingHelper.Set(x => IsLoading = x))
            {
                // The mail is requested for all selected users in one call. There is no per-user
                // result, so success or failure applies to the whole selection.
                Result sendMailResult = await _twinverifyService.ResendTwinverifyPinGridMail(new ActivatedTwinverifyUserFilter { I3Ds = SelectedActivatedUsers.Select(x => x.I3D).ToList() });
                if (sendMailResult.IsError)
                {
                    MessageManager.ShowError(LocalizedStrings.AuthlogicsManagementViewModel_ResendPinGridMail_Es_ist_ein_Fehler_beim_versenden_des_PINGrid_Mails_aufgetreten_, LocalizedStrings.Warning, MessageBoxButton.OK, MessageBoxImage.Hand);
                    DocuBoardLogging.DocuBoardUiLogger.Error($"Fehler beim versenden des Twinverify Pin Mails: {GetType()}", sendMailResult.Exception);
                    return;
                }
            }

            MessageManager.Show(LocalizedStrings.AuthlogicsManagementViewModel_ResendPinGridMail_Mail_wurde_versendet_, LocalizedStrings.AuthlogicsManagementViewModel_ResendPinGridMail_Mail_versendet, MessageBoxButton.OK, MessageBoxImage.Asterisk);
        }

        private bool CanEnablePush()
        {
            // Push is offered only when at least one user is selected and none of them has push
            // on; a null IsPushEnabled counts as off. Example: a selection of two users with flags
            // null and false passes, while adding a third user with true blocks the command.
            return SelectedActivatedUsers.EmptyIfNull().Any() && SelectedActivatedUsers.All(x => !x.IsPushEnabled.GetValueOrDefault());
        }

        private async Task EnablePush()
        {
            LoadingText = LocalizedStrings.AuthlogicsManagementViewModel_EnablePush_Aktiviere_Push_für_User____;
            using (IsLoadingHelper.Set(x => IsLoading = x))
            {
                List<ActivatedTwinverifyUserDTO> userList = new List<ActivatedTwinverifyUserDTO>();
                // Repeats the can-execute filter, so only users whose push flag is off or unset
                // are sent, even if the selection changed after the check.
                foreach (ActivatedUserModel user in SelectedActivatedUsers)
                {
                    if (!user.IsPushEnabled.GetValueOrDefault())
                        userList.Add(user.ToDto());
                }

                // When nothing is left to send, the service is not called and the same
                // confirmation as on success is shown.
                if (!userList.EmptyIfNull().Any())
                {
                    MessageManager.Show(LocalizedStrings.AuthlogicsManagementViewModel_EnablePush_Push_wurde_für_die_ausgewählten_Benutzer_aktiviert_, LocalizedStrings.AuthlogicsManagementViewModel_EnablePush_Push_aktiviert, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }

                Result<List<ActivatedTwinverifyUserDTO>> result = await _twinverifyService.EnablePushForTwinverifyUser(userList);
                if (result.IsError)
                {
                    MessageManager.ShowError(LocalizedStrings.AuthlogicsManagementViewModel_EnablePush_Es_ist_ein_Fehler_beim_aktivieren_der_Push_Funktion_für_die_Benutzer_aufgetreten_, LocalizedStrings.Warning, MessageBoxButton.OK, MessageBoxImage.Hand);
                    DocuBoardLogging.DocuBoardUiLogger.Error($"Fehler beim aktivieren der Twinverify Push Funktion für die Accounts: {GetType()}", result.Exception);
                    return;
                }

                // Local rows take the push flag the service returned, matched by I3D. Returned
                // users without a matching row are skipped.
                foreach (ActivatedTwinverifyUserDTO userDto in result.Data)
                {
                    ActivatedUserModel activatedAuthlogicsUser = ActivatedUsers.FirstOrDefault(x => x.I3D == userDto.I3D);
                    if (activatedAuthlogicsUser != null)
                        activatedAuthlogicsUser.IsPushEnabled = userDto.IsPushEnabled;
                }
            }

            MessageManager.Show(LocalizedStrings.AuthlogicsManagementViewModel_EnablePush_Push_wurde_für_die_ausgewählten_Benutzer_aktiviert_, LocalizedStrings.AuthlogicsManagementViewModel_EnablePush_Push_aktiviert, MessageBoxButton.OK, MessageBoxImage.Asterisk);
        }

        private bool CanActivate()
        {
            // Requires exactly one selected user, and that user must be a workgroup user (a null
            // flag counts as not), because the new user takes its customer and realm from it.
            // Example: one workgroup user gives true; two workgroup users, or one non-workgroup
            // user, give false.
            if (SelectedActivatedUsers.Any() && SelectedActivatedUsers.All(x => x.IsWorkgroupUser.GetValueOrDefault()))
                return SelectedActivatedUsers.Count == 1;

            return false;
        }

        private async Task ActivateAnotherNonJoinedDomainUser()
        {
            SetTwinverifyUserDataDialogViewModel viewModel = IoC.Get<SetTwinverifyUserDataDialogViewModel>().Initialize(DialogOptions.AnotherNonDomainJoinedUser);
            WindowSettings windowSettings = WindowSettings.WithSize(570, 245, 570, 245).NoResize();
            // The dialog returns bool?, and a null result is treated as cancelled, the same as
            // false.
            if (!(await _windowManager.ShowDialogAsync(viewModel, settings: windowSettings) ?? false))
                return;

            using (IsLoadingHelper.Set(x => IsLoading = x))
            {
                // The selected row is the template: its customer id, customer name and realm are
                // copied into the request.
                ActivatedUserModel selected = SelectedActivatedUsers.First();
                // The duplicate check runs only against the local ActivatedUsers, comparing the
                // account name and the template's realm.
                if (DoesUserAlreadyExist(viewModel.AccoutName, selected.SpecialRealm))
                {
                    MessageManager.Show(LocalizedStrings.WorkgroupInformationViewModel_ActivateLastUser_Der_Benutzer_für_dieses_Gerät_ist_bereits_angelegt_, LocalizedStrings.WorkgroupInformationViewModel_ActivateLastUser_Benutzer_existiert_bereits, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }

                // The mail address fills both Mail and Upn. UniqueId is left empty here, whereas
                // the custom domain path below generates a new GUID.
                TwinverifyUserSaveRequest request = new TwinverifyUserSaveRequest()
                {
                    UniqueId = string.Empty,
                    AccountName = viewModel.AccoutName,
                    FirstName = viewModel.FirstName,
                    LastName = viewModel.LastName,
                    Mail = viewModel.MailAddress,
                    Upn = viewModel.MailAddress,
                    CustomerI3D = selected.CustomerI3D,
                    CustomerName = selected.CustomerName,
                    SpecialRealm = selected.SpecialRealm,
                };

                // The single request is wrapped in a list for the batch save. Every returned user
                // is appended as a new row labelled with the template's customer name.
                Result<List<ActivatedTwinverifyUserDTO>> saveResult = await _twinverifyService.SaveOrUpdateTwinverifyUsers(request.ObjectToList());
                if (saveResult.IsError)
                {
                    MessageManager.ShowError(LocalizedStrings.WorkgroupInformationViewModel_ActivateUser_Beim_aktiveieren_der_Benutzer_ist_ein_Fehler_aufgetreten_, LocalizedStrings.Warning, MessageBoxButton.OK, MessageBoxImage.Hand);
                    DocuBoardLogging.DocuBoardUiLogger.Error($"Fehler beim Aktivieren der Twinverify Benutzer: {GetType()}", saveResult.Exception);
                    return;
                }

                foreach (ActivatedTwinverifyUserDTO item in saveResult.Data)
                {
                    ActivatedUsers.Add(new ActivatedUserModel(item, selected.CustomerName));
                }
            }

            MessageManager.Show(LocalizedStrings.UserManagementViewModel_ActivateUsers_Die_Benutzer_wurden_erfolgreich_aktiviert, LocalizedStrings.UserManagementViewModel_ActivateUsers_Benutzer_aktiviert, MessageBoxButton.OK, MessageBoxImage.Asterisk);
        }

        private bool CanActivateCustomDomainJoinedUser()
        {
            // Only a selected tree node that carries a customer id is required; the account data
            // itself comes from the dialog.
            return SelectedCustomerI3D != null;
        }

        private async Task ActivateCustomJoinedDomainUser()
        {
            SetTwinverifyUserDataDialogViewModel viewModel = IoC.Get<SetTwinverifyUserDataDialogViewModel>().Initialize(DialogOptions.CustomUser);
            WindowSettings windowSettings = WindowSettings.WithSize(570, 270, 570, 270).NoResize();
            if (!(await _windowManager.ShowDialogAsync(viewModel, settings: windowSettings) ?? false))
                return;

            using (IsLoadingHelper.Set(x => IsLoading = x))
            {
                // Here the realm compared is the domain typed into the dialog, not the realm of a
                // selected user.
                if (DoesUserAlreadyExist(viewModel.AccoutName, viewModel.Domain))
                {
                    MessageManager.Show(LocalizedStrings.WorkgroupInformationViewModel_ActivateLastUser_Der_Benutzer_für_dieses_Gerät_ist_bereits_angelegt_, LocalizedStrings.WorkgroupInformationViewModel_ActivateLastUser_Benutzer_existiert_bereits, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }

                // Customer data comes from the tree selection. CustomerName is null if that
                // customer is not in LoadedCustomers.
                TwinverifyUserSaveRequest request = new TwinverifyUserSaveRequest()
                {
                    UniqueId = $"{Guid.NewGuid()}",
                    AccountName = viewModel.AccoutName,
                    FirstName = viewModel.FirstName,
                    LastName = viewModel.LastName,
                    Mail = viewModel.MailAddress,
                    Upn = viewModel.MailAddress,
                    CustomerI3D = SelectedCustomerI3D.Value,
                    CustomerName = LoadedCustomers.FirstOrDefault(x => x.I3D == SelectedCustomerI3D)?.Name,
                    SpecialRealm = viewModel.Domain,
                };

                Result<List<ActivatedTwinverifyUserDTO>> saveResult = await _twinverifyService.SaveOrUpdateTwinverifyUsers(request.ObjectToList());
                if (saveResult.IsError)
                {
                    MessageManager.ShowError(LocalizedStrings.WorkgroupInformationViewModel_ActivateUser_Beim_aktiveieren_der_Benutzer_ist_ein_Fehler_aufgetreten_, LocalizedStrings.Warning, MessageBoxButton.OK, MessageBoxImage.Hand);
                    DocuBoardLogging.DocuBoardUiLogger.Error($"Fehler beim Aktivieren der Twinverify Benutzer: {GetType()}", saveResult.Exception);
                    return;
                }

                foreach (ActivatedTwinverifyUserDTO item in saveResult.Data)
                {
                    // New rows look up the selected customer's name again, so the name is null
                    // under the same condition as in the request.
                    ActivatedUsers.Add(new ActivatedUserModel(item, LoadedCustomers.FirstOrDefault(x => x.I3D == SelectedCustomerI3D)?.Name));
                }
            }

            MessageManager.Show(LocalizedStrings.UserManagementViewModel_ActivateUsers_Die_Benutzer_wurden_erfolgreich_aktiviert, LocalizedStrings.UserManagementViewModel_ActivateUsers_Benutzer_aktiviert, MessageBoxButton.OK, MessageBoxImage.Asterisk);
        }

        private bool DoesUserAlreadyExist(string user, string specialRealm)
        {
            // Comparison is plain string ==, which is case-sensitive: "Admin" and "admin" count as
            // different accounts, and null matches only null.
            return ActivatedUsers.Any(x => x.AccountName == user && x.SpecialRealm == specialRealm);
        }

        #endregion Commands

        #region Base Commands

        private async Task ReloadData()
        {
            // Setting SearchText already rebuilds the tree from the lists that are still loaded,
            // so the explicit Clear must follow it to empty the tree before reloading.
            SearchText = string.Empty;
            CustomerTree.Clear();
            // Clearing the selection also starts the child reloads through the SelectedTreeItem
            // setter.
            SelectedTreeItem = null;
            SelectedActivatedUsers.Clear();
            ActivatedUsers.Clear();
            _errorMessages.Clear();
            // The lists are cleared in place through their fields, so a failed reload leaves them
            // empty rather than showing the old data.
            _loadedCustomers.Clear();
            _loadedCustomerSites.Clear();
            _loadedActivatedTwinverifyUser.Clear();

            LoadingText = LocalizedStrings.UserManagementViewModel_ReloadData_Aktualisiere_Daten____;
            using (IsLoadingHelper.Set(x => IsLoading = x))
            {
                // Unlike DoInitialize, the reload runs inside the loading indicator. The children
                // are re-initialized with this instance afterwards, without awaiting.
                await LoadData();
                UserManagementViewModel.Initialize(new UserManagementViewModelInitParams(this)).Forget();
                WorkgroupInformationViewModel.Initialize(new WorkgroupInformationViewModelInitParams(this)).Forget();
            }
        }

        private void ClearSearchText()
        {
            SearchText = string.Empty;
        }

        private void OpenHelp()
        {
            Process.Start("https://wiki.bradefen.de/doku.php?id=prozess:verwaltung:authlogicsagentensetup");
        }

        /// <summary>
        /// This view model has no save action, so reaching the base save path throws.
        /// </summary>
        protected override Task Save()
        {
            throw new NotSupportedException();
        }

        #endregion Base Commands

        #region Generator

        private void GenerateActivatedUsers()
        {
            // Nothing is added when no users were loaded. Users whose CustomerI3D is not among the
            // loaded customers are skipped, so every row has a customer name from the loaded list.
            if (!_loadedActivatedTwinverifyUser.EmptyIfNull().Any())
                return;
            foreach (ActivatedTwinverifyUserDTO activatedAuthlogicsUserDto in _loadedActivatedTwinverifyUser)
            {
                CustomerPreviewDTO customerPreview = LoadedCustomers.FirstOrDefault(x => x.I3D == activatedAuthlogicsUserDto.CustomerI3D);
                if (customerPreview == null)
                    continue;

                string customerName = customerPreview.Name;
                ActivatedUserModel activatedAuthlogicsUser = new ActivatedUserModel(activatedAuthlogicsUserDto, customerName);
                ActivatedUsers.Add(activatedAuthlogicsUser);
            }
        }

        private List<CustomLightweightTreeModel> GenerateTreeData(string searchText, bool doSearch = false)
        {
            // Each customer gets a fixed child with a null site id and a localized no-site text,
            // plus one child per matching site. Children and customers are both inserted sorted by
            // DisplayText. Example: a customer with sites "Kiel" and "Bonn" gets three children in
            // text order, with the placeholder placed by its localized text.
            List<CustomLightweightTreeModel> treeItems = new List<CustomLightweightTreeModel>();
            foreach (CustomerPreviewDTO customer in _loadedCustomers)
            {
                IEnumerable<CustomerSiteDTO> siteList = _loadedCustomerSites.Where(x => x.CustomerI3D == customer.I3D);
                CustomerTreeModel item = new CustomerTreeModel(customer.I3D, customer.Name);
                CustomerSiteTreeModel siteItem = new CustomerSiteTreeModel(customer.I3D, null, LocalizedStrings.UserManagementViewModel_GenerateTreeData___Ohne_Standort__);
                item.Children.AddSorted(siteItem, x => x.DisplayText);
                foreach (CustomerSiteDTO site in siteList)
                {
                    CustomerSiteTreeModel treeModel = new CustomerSiteTreeModel(customer.I3D, site.I3D, site.Name);
                    item.Children.AddSorted(treeModel, x => x.DisplayText);
                }

                treeItems.AddSorted(item, x => x.DisplayText);
            }

            // Filtering happens only on request: the initial load passes false so the whole tree
            // is shown, while the SearchText setter passes true.
            if (doSearch)
                FilterTree(treeItems, searchText);

            return treeItems;
        }

        private static void FilterTree(List<CustomLightweightTreeModel> treeItems, string searchText)
        {
            if (!treeItems.Any())
                return;

            // Both loops run backwards so that removing an item does not shift the indices still
            // to be visited.
            for (int i = treeItems.Count - 1; i >= 0; i--)
            {
                CustomLightweightTreeModel customerItem = treeItems[i];
                for (int j = customerItem.Children.Count - 1; j >= 0; j--)
                {
                    CustomLightweightTreeModel siteItem = customerItem.Children[j];
                    // A site node survives if its own text or its customer's text contains the
                    // search, ignoring case. Example for "ber": under "Alpha" only a site named
                    // "Berlin" stays, while every child of "Bergmann" stays.
                    if (!siteItem.DisplayText.Contains(searchText, StringComparison.InvariantCultureIgnoreCase) &&
                        !customerItem.DisplayText.Contains(searchText, StringComparison.InvariantCultureIgnoreCase))
                        customerItem.Children.Remove(siteItem);
                }

                // A customer is removed when its own text does not match and none of its children
                // survived. Example for "ber": "Zeta" with sites "Kiel" and "Bonn" loses both
                // children and is then removed itself.
                if (customerItem.Children.EmptyIfNull().Any())
                {
                    if (!customerItem.DisplayText.Contains(searchText, StringComparison.InvariantCultureIgnoreCase) &&
                        !customerItem.Children.EmptyIfNull().Any())
                        treeItems.Remove(customerItem);
                }
                else
                {
                    if (!customerItem.DisplayText.Contains(searchText, StringComparison.InvariantCultureIgnoreCase) &&
                        !customerItem.Children.EmptyIfNull().Any())
                        treeItems.Remove(customerItem);
                }
            }
        }

        #endregion Generator
    }
}
