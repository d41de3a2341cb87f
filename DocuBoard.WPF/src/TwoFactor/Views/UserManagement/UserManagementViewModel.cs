/*
 * Lists the Active Directory users of the customer selected in the parent
 * TwinverifyManagementViewModel and activates the selected ones for two-factor use. The parent
 * must be supplied through DoInitialize with parameters before LoadUsers runs, since loading reads
 * the parent's selected tree item, customer, customers and activated users. LoadUsers fetches
 * users through the AD server service, drops those already activated, and warns about incomplete
 * entries. ActivateUsersWithDomain asks for a domain in a dialog, sends one save request per
 * selected user, then adds the returned users to the parent's list and removes them from the local
 * list.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using TaldaLia.Bradefen.WebServices.Entities.TwoFactor;
using TaldaLia.Bradefen.WebServices.Entities.TwoFactor.DTOs;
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
using Zenvirix.MVVM.Util.Implementations.Manager;
using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.TwoFactor.Views.UserManagement;

public class UserManagementViewModel : RiverViewModel<UserManagementViewModelInitParams>
{
    private readonly IAssetManagementAdServerService _adServerService;

    private readonly ITwinverifyService _twinverifyService;

    private readonly IWindowManager _windowManager;

    private TwinverifyManagementViewModel _parentViewModel;

    private ObservableCollection<AssetManagementADUserDTO> _adUser;

    private ObservableCollection<AssetManagementADUserDTO> _selectedAdUser;

    private bool _showAllUser;

    public UserManagementViewModel(IMessageManager messageManager, IAssetManagementAdServerService adServerService, ITwinverifyService twinverifyService, IWindowManager windowManager)
        : base(messageManager, LocalizedStrings.SecurityShellView_AuthlogicsManagement, WindowSettings.WithSize(1500, 806, 1000, 603), true)
    {
        // Both collections are created before anything else, so bindings and CanActivate never see
        // null lists.
        InitLists();
        _adServerService = adServerService;
        _twinverifyService = twinverifyService;
        _windowManager = windowManager;

        ActivateUsersCommand = new AsyncCommand(ActivateUsersWithDomain, CanActivate);
    }

    public ObservableCollection<AssetManagementADUserDTO> AdUser
    {
        get => _adUser;
        set => Set(ref _adUser, value);
    }

    public ObservableCollection<AssetManagementADUserDTO> SelectedAdUser
    {
        get => _selectedAdUser;
        set => Set(ref _selectedAdUser, value);
    }

    public bool ShowAllUser
    {
        get => _showAllUser;
        // Each toggle reloads the list so the completeness filter in LoadAdUser is applied or
        // lifted. The load is started without awaiting it.
        set
        {
            Set(ref _showAllUser, value);
            _ = LoadUsers();
        }
    }

    public ICommand ActivateUsersCommand { get; set; }

    /// <summary>
    /// Only the parameterized initialization is supported, because the view model cannot work
    /// without its parent.
    /// </summary>
    protected override Task DoInitialize()
    {
        throw new NotSupportedException();
    }

    protected override Task DoInitialize(UserManagementViewModelInitParams param)
    {
        _parentViewModel = param.Parent;
        return Task.CompletedTask;
    }

    private void InitLists()
    {
        AdUser = new ObservableCollection<AssetManagementADUserDTO>();
        SelectedAdUser = new ObservableCollection<AssetManagementADUserDTO>();
    }

    /// <summary>
    /// With no tree item selected the current list is left untouched. With a tree item but no
    /// customer the list is cleared and left empty.
    /// </summary>
    public async Task LoadUsers()
    {
        if (_parentViewModel.SelectedTreeItem == null)
        {
            return;
        }

        AdUser.Clear();

        if (!_parentViewModel.SelectedCustomerI3D.HasValue)
        {
            return;
        }

        LoadingText = LocalizedStrings.UserManagementViewModel_LoadUsers_Lade_ActiveDirectory_User____;

        // The loading flag is set only while users are fetched and is reset when the helper is
        // disposed.
        using (IsLoadingHelper.Set(x => IsLoading = x))
        {
            AdUser.AddRange(await LoadAdUser(_parentViewModel.SelectedCustomerI3D.Value));
        }
        // The warning also checks the account name, which the filter in LoadAdUser does not. So it
        // can still appear when ShowAllUser is off.
        if (AdUser.Any(x => string.IsNullOrWhiteSpace(x.Samaccountname) || string.IsNullOrWhiteSpace(x.EmailID) || string.IsNullOrWhiteSpace(x.Firstname) || string.IsNullOrWhiteSpace(x.Name)))
        {
            MessageManager.Show(LocalizedStrings.UserManagementViewModel_LoadUsers_Das_AD_besitzt_unvollständige_Userdaten__Bitte_überprüfen_Sie_Namen__Vornamen_und_Mailadressen_und_aktuallisieren_Sie_diese_gegebenenfalls_, LocalizedStrings.UserManagementViewModel_LoadUsers_Unvollständige_Userdaten, MessageBoxButton.OK, MessageBoxImage.Exclamation);
        }
    }

    /// <summary>
    /// A service error shows a message and returns an empty list, so LoadUsers ends with no users
    /// listed.
    /// </summary>
    private async Task<List<AssetManagementADUserDTO>> LoadAdUser(int customerI3D)
    {
        Result<List<AssetManagementADUserDTO>> userResponse = await _adServerService.GetAllAssetManagementAdUserByCustomer(customerI3D);
        if (userResponse.IsError)
        {
            MessageManager.ShowError(string.Format(LocalizedStrings.AuthorisationAnalysisViewModel_LoadAdUsers_EsIstFolgenderFehlerBeimLadenDerActiveDirectoryUserAufgetreten01, Environment.NewLine, userResponse.Message), LocalizedStrings.AuthorisationAnalysisViewModel_LoadAdUsers_Fehler, MessageBoxButton.OK, MessageBoxImage.Hand);
            return new List<AssetManagementADUserDTO>();
        }

        List<AssetManagementADUserDTO> activeDirectoryUsers;
        // A selected site narrows the list to that site's users, while any other tree item keeps
        // all of the customer's users.
        if (_parentViewModel.SelectedTreeItem is CustomerSiteTreeModel site)
        {
            // Users whose Objectsid matches the UserSid of an already activated user are dropped,
            // unless that activated user is flagged as a workgroup user. A null flag counts as not
            // workgroup. For example, an activated user with sid S1 and a null flag hides AD user
            // S1, while the same user flagged true leaves S1 listed.
            activeDirectoryUsers = userResponse.Data.Where(x => x.CustomerSiteI3D == site.CustomerSiteI3D && !Enumerable.Select(_parentViewModel.LoadedActivatedTwinverifyUser.Where(y => !y.IsWorkgroupUser.GetValueOrDefault()), (ActivatedTwinverifyUserDTO f) => f.UserSid).Contains(x.Objectsid)).ToList();
        }
        else
        {
            activeDirectoryUsers = userResponse.Data.Where(x => !Enumerable.Select(_parentViewModel.LoadedActivatedTwinverifyUser.Where(y => !y.IsWorkgroupUser.GetValueOrDefault()), (ActivatedTwinverifyUserDTO f) => f.UserSid).Contains(x.Objectsid)).ToList();
        }

        // Unless ShowAllUser is set, users missing a sid, first name, last name or mail are
        // hidden.
        return ShowAllUser ? activeDirectoryUsers : activeDirectoryUsers.Where((AssetManagementADUserDTO x) => !string.IsNullOrWhiteSpace(x.Objectsid) && !string.IsNullOrWhiteSpace(x.Firstname) && !string.IsNullOrWhiteSpace(x.Name) && !string.IsNullOrWhiteSpace(x.EmailID)).ToList();
    }

    /// <summary>
    /// False for an empty selection. Otherwise every selected user must have sid, account name,
    /// first name, last name and mail, the same fields copied into each save request.
    /// </summary>
    private bool CanActivate()
    {
        if (SelectedAdUser.Any())
        {
            return SelectedAdUser.All((AssetManagementADUserDTO x) => !string.IsNullOrWhiteSpace(x.Objectsid) && !string.IsNullOrWhiteSpace(x.Samaccountname) && !string.IsNullOrWhiteSpace(x.Firstname) && !string.IsNullOrWhiteSpace(x.Name) && !string.IsNullOrWhiteSpace(x.EmailID));
        }

        return false;
    }

    private async Task ActivateUsersWithDomain()
    {
        // DomainJoinedUser shows only the domain field and requires a domain other than the email
        // or workgroup domain.
        SetTwinverifyUserDataDialogViewModel viewModel = IoC.Get<SetTwinverifyUserDataDialogViewModel>().Initialize(DialogOptions.DomainJoinedUser);
        WindowSettings windowSettings = WindowSettings.WithSize(570, 180, 570, 180).NoResize();
        bool? num = await _windowManager.ShowDialogAsync(viewModel, null, windowSettings);
        bool? dialogResult = num;
        // A false or null dialog result cancels without contacting the service.
        if (!dialogResult.GetValueOrDefault())
        {
            return;
        }

        using (IsLoadingHelper.Set(delegate(bool f)
        {
            IsLoading = f;
        }))
        {
            var requestList = new List<TwinverifyUserSaveRequest>();
            foreach (AssetManagementADUserDTO user in SelectedAdUser)
            {
                // CustomerName becomes null when no loaded customer matches the selected customer.
                Bradefen.Data.WebServices.Sales.Customers.CustomerPreviewDTO previewDto = _parentViewModel.LoadedCustomers.FirstOrDefault((Bradefen.Data.WebServices.Sales.Customers.CustomerPreviewDTO x) => x.I3D == _parentViewModel.SelectedCustomerI3D);
                requestList.Add(new TwinverifyUserSaveRequest
                {
                    UniqueId = user.Objectsid,
                    AccountName = user.Samaccountname,
                    FirstName = user.Firstname,
                    LastName = user.Name,
                    Mail = user.EmailID,
                    Upn = user.EmailID,
                    CustomerI3D = _parentViewModel.SelectedCustomerI3D.GetValueOrDefault(),
                    CustomerName = previewDto?.Name,
                    SpecialRealm = viewModel.Domain
                });
            }

            Result<List<ActivatedTwinverifyUserDTO>> saveOrUpdateResult = await _twinverifyService.SaveOrUpdateTwinverifyUsers(requestList);
            if (saveOrUpdateResult.IsError)
            {
                MessageManager.ShowError(LocalizedStrings.WorkgroupInformationViewModel_ActivateUser_Beim_aktiveieren_der_Benutzer_ist_ein_Fehler_aufgetreten_, LocalizedStrings.Error, MessageBoxButton.OK, MessageBoxImage.Hand);
                DocuBoardLogging.DocuBoardUiLogger.Error(string.Format($"{GetType()}"), saveOrUpdateResult.Exception);
                // Returning inside the using block still resets the loading flag and skips the
                // success message.
                return;
            }

            // Matching on sid removes each activated user from the local list, so it cannot be
            // selected again. Returned users that are not in the list are still added to the
            // parent.
            foreach (ActivatedTwinverifyUserDTO activatedUser in saveOrUpdateResult.Data)
            {
                _parentViewModel.ActivatedUsers.Add(new ActivatedUserModel(activatedUser, _parentViewModel.CustomerNameFromSelectedTreeItem));
                AssetManagementADUserDTO assetManagementAdUserDto = AdUser.FirstOrDefault((AssetManagementADUserDTO x) => x.Objectsid == activatedUser.UserSid);
                if (assetManagementAdUserDto != null)
                {
                    AdUser.Remove(assetManagementAdUserDto);
                }
            }
        }

        MessageManager.Show(LocalizedStrings.UserManagementViewModel_ActivateUsers_Die_Benutzer_wurden_erfolgreich_aktiviert, LocalizedStrings.UserManagementViewModel_ActivateUsers_Benutzer_aktiviert, MessageBoxButton.OK, MessageBoxImage.Asterisk);
    }

    protected override Task Save()
    {
        throw new NotSupportedException();
    }
}
