/*
 * Lists the workgroup devices of the customer selected in a parent TwinverifyManagementViewModel
 * and creates Twinverify users bound to one of those devices. DoInitialize with init params stores
 * the parent. LoadWorkgroupDevices then reads the parent's selected tree item and customer,
 * fetches device tree information from the asset management server service and filters it. Two
 * async commands open a SetTwinverifyUserDataDialogViewModel dialog and refuse an account already
 * present on the same device GUID in the parent's ActivatedUsers. Otherwise they save the request
 * through the Twinverify service and append the returned users to that list. A service error is
 * shown in a message box and logged, and the lists are left unchanged.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Helper;
using TaldaLia.Bradefen.WebServices.Entities.TwoFactor;
using TaldaLia.Bradefen.WebServices.Entities.TwoFactor.DTOs;
using DevExpress.Mvvm;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Authlogics;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Logging;
using DocuBoard.WPF.Constants;
using DocuBoard.WPF.Helpers;
using DocuBoard.WPF.Implementations;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.TwoFactor.Models;
using DocuBoard.WPF.Views.TwoFactor.Views.Dialogs;
using Zenvirix.MVVM.Util.Implementations.Manager;
using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.TwoFactor.Views.WorkGroupInformation
{
    public class WorkgroupInformationViewModel : RiverViewModel<WorkgroupInformationViewModelInitParams>
    {
        private readonly IAssetManagementServerService _serverService;
        private readonly ITwinverifyService _twinverifyService;
        private readonly IWindowManager _windowManager;
        /// <summary>
        /// Null until DoInitialize(param) runs; loading and both activations read selection,
        /// customers and user lists from it, so they must not run before that.
        /// </summary>
        private TwinverifyManagementViewModel _parentViewModel;

        private ObservableCollection<AssetManagementDeviceTreeInformationDTO> _workGroupDevices;
        private AssetManagementDeviceTreeInformationDTO _selectedWorkGroupDevice;

        public WorkgroupInformationViewModel(IMessageManager messageManager,
            IAssetManagementServerService serverService, ITwinverifyService twinverifyService,
            IWindowManager windowManager) : base(messageManager, LocalizedStrings.SecurityShellView_AuthlogicsManagement,
            WindowSettings.WithSize(1500, 806, 1000, 603), true)
        {
            // The collection is created once here and later cleared and refilled in place, so
            // bindings keep the same instance.
            WorkGroupDevices = new ObservableCollection<AssetManagementDeviceTreeInformationDTO>();
            _serverService = serverService;
            _twinverifyService = twinverifyService;
            _windowManager = windowManager;
            // CanActivate requires a non-blank UserName because ActivateLastUser derives the
            // account name from it; the other command takes the name from the dialog and needs
            // only a selected device.
            ActivateLastUserCommand = new AsyncCommand(ActivateLastUser, CanActivate);
            ActivateAnotherNonJoinedDomainUserCommand =
                new AsyncCommand(ActivateAnotherNonJoinedDomainUser, CanActivateAnotherNonJoinedDomainUser);
        }

        public ObservableCollection<AssetManagementDeviceTreeInformationDTO> WorkGroupDevices
        {
            get => _workGroupDevices;
            set => Set(ref _workGroupDevices, value);
        }

        public AssetManagementDeviceTreeInformationDTO SelectedWorkGroupDevice
        {
            get => _selectedWorkGroupDevice;
            set => Set(ref _selectedWorkGroupDevice, value);
        }

        public ICommand ActivateLastUserCommand { get; set; }
        public ICommand ActivateAnotherNonJoinedDomainUserCommand { get; set; }

        protected override Task DoInitialize()
        {
            // The parameterless overload throws, so the view model has to be initialized through
            // the overload that receives WorkgroupInformationViewModelInitParams.
            throw new NotSupportedException();
        }

        protected override Task DoInitialize(WorkgroupInformationViewModelInitParams param)
        {
            _parentViewModel = param.Parent;
            return Task.CompletedTask;
        }

        public async Task LoadWorkgroupDevices()
        {
            // With no tree item selected the current list is left as it is; with an item but no
            // customer the list is emptied first and stays empty.
            if (_parentViewModel.SelectedTreeItem == null) return;
            WorkGroupDevices.Clear();
            if (!_parentViewModel.SelectedCustomerI3D.HasValue) return;

            LoadingText = WPF.Resources.LocalizedStrings.MainShellVm_WaitMessage_DevicesLoaded;
            using (IsLoadingHelper.Set(x => IsLoading = x))
            {
                // LoadDevices returns an empty list on a service error, so a failed load leaves
                // WorkGroupDevices empty instead of showing the previous rows.
                WorkGroupDevices.AddRange(await LoadDevices(_parentViewModel.SelectedCustomerI3D.Value));
            }
        }

        private async Task<List<AssetManagementDeviceTreeInformationDTO>> LoadDevices(int customerI3D)
        {
            // The filter restricts the query to the single customer id, wrapped in a one-element
            // list.
            var response = await _serverService.GetAssetManagementDeviceTreeInformation(
                new AssetManagementDeviceTreeInformationFilter
                {
                    CustomerI3Ds = customerI3D.ObjectToList()
                });

            if (response.IsError)
            {
                MessageManager.ShowError(
                    WPF.Resources.LocalizedStrings
                        .UpdateDeviceOverviewViewModel_LoadDevices_Beim_Laden_der_Geräte_ist_ein_Fehler_aufgetreten_,
                    LocalizedStrings.Global_Error, MessageBoxButton.OK, MessageBoxImage.Error);
                // The logged message is a format string filled with this view model's type, and
                // the response exception is attached.
                DocuBoardLogging.DocuBoardUiLogger.Error(
                    string.Format(Serilog.CurrentCollectionNames.ErrorFrEavesPagingShowAll, GetType()),
                    response.Exception);
                return new List<AssetManagementDeviceTreeInformationDTO>();
            }

            // Keeps only devices whose Domain equals DomainNameConst.ZenvirixDomain, compared
            // without regard to case, and which have a DeviceGuid. Blank domains are dropped
            // before Equals is called.
            var results = response.Data
                .Where(x => !string.IsNullOrWhiteSpace(x.Domain) &&
                            x.Domain.Equals(DomainNameConst.ZenvirixDomain,
                                StringComparison.InvariantCultureIgnoreCase) && x.DeviceGuid != null).ToList();

            // Devices already linked to an activated workgroup user are removed: a device is
            // dropped when its UserName exactly equals the UPN of an entry in the parent's
            // LoadedActivatedTwinverifyUser whose IsWorkgroupUser is true, with null counting as
            // false. A selected site also narrows the list to that CustomerSiteI3D, while any
            // other tree item keeps devices from all sites. For example, a device with UserName
            // "PC1\admin" is dropped only if such a user has exactly that UPN.
            switch (_parentViewModel.SelectedTreeItem)
            {
                case CustomerSiteTreeModel site:
                    return results
                        .Where(x => x.CustomerSiteI3D == site.CustomerSiteI3D &&
                                    !_parentViewModel.LoadedActivatedTwinverifyUser
                                        .Where(y => y.IsWorkgroupUser != null && (bool)y.IsWorkgroupUser)
                                        .Select(f => f.UPN)
                                        .Contains(x.UserName)).ToList();
                default:
                    return results
                        .Where(x =>
                            !_parentViewModel.LoadedActivatedTwinverifyUser
                                .Where(y => y.IsWorkgroupUser != null && (bool)y.IsWorkgroupUser)
                                .Select(f => f.UPN)
                                .Contains(x.UserName)).ToList();
            }
        }

        private bool CanActivate()
            => SelectedWorkGroupDevice != null && !string.IsNullOrWhiteSpace(SelectedWorkGroupDevice.UserName);

        private async Task ActivateLastUser()
        {
            // Of the dialog's values only MailAddress is used by this command.
            var viewModel = IoC.Get<SetTwinverifyUserDataDialogViewModel>().Initialize(DialogOptions.LastNonDomainJoinedUser);
            var windowSettings = WindowSettings.WithSize(570, 160, 570, 160).NoResize();
            // Both false and null from the dialog end the command without saving anything.
            if (await _windowManager.ShowDialogAsync(viewModel, settings: windowSettings) != true) return;

            using (IsLoadingHelper.Set(f => IsLoading = f))
            {
                // UserName usually has the form "prefix\name". Only the part after the first
                // backslash is used, and a name without a backslash is used as it is.
                var userName = SelectedWorkGroupDevice.UserName.Split('\\').ElementAtOrDefault(1) ?? SelectedWorkGroupDevice.UserName;
                // The check uses the stripped name and the same device GUID text that is stored
                // below as SpecialRealm, so a second activation of that account on that device is
                // refused.
                if (DoesUserAlreadyExist(userName, SelectedWorkGroupDevice.DeviceGuid.ToString()))
                {
                    MessageManager.Show(WPF.Resources.LocalizedStrings.WorkgroupInformationViewModel_ActivateLastUser_Der_Benutzer_für_dieses_Gerät_ist_bereits_angelegt_, WPF.Resources.LocalizedStrings.WorkgroupInformationViewModel_ActivateLastUser_Benutzer_existiert_bereits, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }

                // UniqueId and LastName each get a fresh GUID string, FirstName repeats the
                // account name, and the dialog's mail address fills both Mail and Upn. CustomerI3D
                // falls back to 0 when no customer is selected, and CustomerName is null when the
                // selected id is not in LoadedCustomers.
                var user = new TwinverifyUserSaveRequest
                {
                    UniqueId = Guid.NewGuid().ToString(),
                    AccountName = userName,
                    FirstName = userName,
                    LastName = Guid.NewGuid().ToString(),
                    Mail = viewModel.MailAddress,
                    Upn = viewModel.MailAddress,
                    CustomerI3D = _parentViewModel.SelectedCustomerI3D.GetValueOrDefault(),
                    CustomerName = _parentViewModel.LoadedCustomers
                        .FirstOrDefault(x => x.I3D == _parentViewModel.SelectedCustomerI3D)?.Name,
                    SpecialRealm = SelectedWorkGroupDevice.DeviceGuid.ToString()
                };

                var result = await _twinverifyService.SaveOrUpdateTwinverifyUsers(user.ObjectToList());
                if (result.IsError)
                {
                    MessageManager.ShowError(
                        WPF.Resources.LocalizedStrings
                            .WorkgroupInformationViewModel_ActivateUser_Beim_aktiveieren_der_Benutzer_ist_ein_Fehler_aufgetreten_,
                        WPF.Resources.LocalizedStrings.Global_Error, MessageBoxButton.OK, MessageBoxImage.Error);
                    DocuBoardLogging.DocuBoardUiLogger.Error(
                        string.Format(Serilog.CurrentCollectionNames.ErrorIdsPagingShowAll, GetType()),
                        result.Exception);
                    return;
                }

                // Adding the returned users to the parent's ActivatedUsers lets later
                // DoesUserAlreadyExist calls catch a repeated activation.
                foreach (var activatedUser in result.Data)
                {
                    _parentViewModel.ActivatedUsers.Add(new ActivatedUserModel(activatedUser, _parentViewModel
                        .CustomerNameFromSelectedTreeItem));
                }
            }

            // The success message is shown only after the loading scope has ended; the early
            // returns for duplicates and errors skip it.
            MessageManager.Show(
                WPF.Resources.LocalizedStrings.UserManagementViewModel_ActivateUsers_Die_Benutzer_wurden_erfolgreich_aktiviert,
                WPF.Resources.LocalizedStrings.UserManagementViewModel_ActivateUsers_Benutzer_aktiviert,
                MessageBoxButton.OK, MessageBoxImage.Asterisk);
        }

        private bool CanActivateAnotherNonJoinedDomainUser()
            => SelectedWorkGroupDevice != null; 

        private async Task ActivateAnotherNonJoinedDomainUser()
        {
            // In this mode the dialog supplies account name, first name, last name and mail
            // address, and all of them go into the request.
            var viewModel = IoC.Get<SetTwinverifyUserDataDialogViewModel>()
                .Initialize(DialogOptions.AnotherNonDomainJoinedUser);
            var windowSettings = WindowSettings.WithSize(570, 255, 570, 255).NoResize();

            if (await _windowManager.ShowDialogAsync(viewModel, settings: windowSettings) != true) return;

            using (IsLoadingHelper.Set(f => IsLoading = f))
            {
                // The account name from the dialog is checked exactly as entered, without
                // splitting on a backslash.
                if (DoesUserAlreadyExist(viewModel.AccoutName, SelectedWorkGroupDevice.DeviceGuid.ToString()))
                {
                    MessageManager.Show(WPF.Resources.LocalizedStrings.WorkgroupInformationViewModel_ActivateLastUser_Der_Benutzer_für_dieses_Gerät_ist_bereits_angelegt_, WPF.Resources.LocalizedStrings.WorkgroupInformationViewModel_ActivateLastUser_Benutzer_existiert_bereits, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }

                var user = new TwinverifyUserSaveRequest
                {
                    UniqueId = Guid.NewGuid().ToString(),
                    AccountName = viewModel.AccoutName,
                    FirstName = viewModel.FirstName,
                    LastName = viewModel.LastName,
                    Mail = viewModel.MailAddress,
                    Upn = viewModel.MailAddress,
                    CustomerI3D = _parentViewModel.SelectedCustomerI3D.GetValueOrDefault(),
                    CustomerName = _parentViewModel.LoadedCustomers
                        .FirstOrDefault(x => x.I3D == _parentViewModel.SelectedCustomerI3D)?.Name,
                    SpecialRealm = SelectedWorkGroupDevice.DeviceGuid.ToString()
                };

                var result = await _twinverifyService.SaveOrUpdateTwinverifyUsers(user.ObjectToList());
                if (result.IsError)
                {
                    MessageManager.ShowError(
                        WPF.Resources.LocalizedStrings
                            .WorkgroupInformationViewModel_ActivateUser_Beim_aktiveieren_der_Benutzer_ist_ein_Fehler_aufgetreten_,
                        WPF.Resources.LocalizedStrings.Global_Error, MessageBoxButton.OK, MessageBoxImage.Error);
                    DocuBoardLogging.DocuBoardUiLogger.Error(
                        string.Format(Serilog.CurrentCollectionNames.ErrorIdsPagingShowAll, GetType()),
                        result.Exception);
                    return;
                }

                foreach (var activatedUser in result.Data)
                {
                    // Each new row is labelled with the selected customer's name from
                    // LoadedCustomers, or null when that id is not found.
                    _parentViewModel.ActivatedUsers.Add(new ActivatedUserModel(activatedUser, _parentViewModel
                        .LoadedCustomers.FirstOrDefault(x => x.I3D == _parentViewModel.SelectedCustomerI3D)?.Name));
                }
            }

            MessageManager.Show(
                WPF.Resources.LocalizedStrings.UserManagementViewModel_ActivateUsers_Die_Benutzer_wurden_erfolgreich_aktiviert,
                WPF.Resources.LocalizedStrings.UserManagementViewModel_ActivateUsers_Benutzer_aktiviert,
                MessageBoxButton.OK, MessageBoxImage.Asterisk);
        }

        /// <summary>
        /// Both fields must match exactly and case-sensitively: "admin" on realm G1 does not block
        /// "Admin" on G1 or "admin" on G2.
        /// </summary>
        private bool DoesUserAlreadyExist(string user, string specialRealm) =>
            _parentViewModel.ActivatedUsers.Any(x => x.AccountName == user && x.SpecialRealm == specialRealm);


        protected override Task Save()
        {
            // Saving is not supported here; users are created only through the two activation
            // commands.
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// Carries the parent management view model into DoInitialize(param), which keeps it as the
    /// source of selection, customers and user lists.
    /// </summary>
    public class WorkgroupInformationViewModelInitParams
    {
        public WorkgroupInformationViewModelInitParams(TwinverifyManagementViewModel parent)
        {
            Parent = parent;
        }
        
        public TwinverifyManagementViewModel Parent { get; set; }
    }
}
