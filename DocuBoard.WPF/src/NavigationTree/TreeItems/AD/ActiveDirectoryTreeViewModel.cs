/*
 * Loads a customer's Active Directory users, computers and organizational units, and lists the
 * units as a tree; selecting a unit fills a grid with the computers and users filed under it.
 * Initialize must be called first: it starts the asynchronous load that fills the two private
 * lists and the tree collection. Setting SelectedADTreeView rebuilds SelectedOU from those lists
 * and clears SelectedElement. An optional site id narrows every loaded set to that site.
 */
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Monitoring.Helper;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.AD.TreeStrructureHelpers;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.AD;

public class ActiveDirectoryTreeViewModel : Screen
{
    /// <summary>
    /// Computers and users are cached here after loading, and each selection filters them in
    /// memory; the service is only called in LoadData.
    /// </summary>
    private readonly List<AssetManagementADComputerDTO> _computerData;

    private readonly IAssetManagementAdServerService _serverService;
    private readonly List<AssetManagementADUserDTO> _userData;
    private BindableCollection<AssetManagementADOrganizationalUnitDTO> _adTreeView;
    private AssetManagementADOrganizationalUnitDTO _selectedADTreeView;

    private ActiveDirectoryGridItem _selectedElement;
    private ObservableCollection<ActiveDirectoryGridItem> _selectedOu;

    public ActiveDirectoryTreeViewModel(IAssetManagementAdServerService serverService)
    {
        _serverService = serverService;

        ADTreeView = new BindableCollection<AssetManagementADOrganizationalUnitDTO>();

        _userData = [];
        _computerData = [];
    }

    public BindableCollection<AssetManagementADOrganizationalUnitDTO> ADTreeView
    {
        get => _adTreeView;
        set => Set(ref _adTreeView, value);
    }

    public AssetManagementADOrganizationalUnitDTO SelectedADTreeView
    {
        get => _selectedADTreeView;
        set
        {
            // Set returns false when the value is unchanged, so selecting the same unit again does
            // not rebuild the grid.
            if (! Set(ref _selectedADTreeView, value))
            {
                return;
            }

            ChangeContent();
        }
    }

    public ObservableCollection<ActiveDirectoryGridItem> SelectedOU
    {
        get => _selectedOu;
        set => Set(ref _selectedOu, value);
    }

    public ActiveDirectoryGridItem SelectedElement
    {
        get => _selectedElement;
        set => Set(ref _selectedElement, value);
    }

    public void Initialize(int customerI3D, int? customerSiteI3D)
    {
        LoadData(customerI3D, customerSiteI3D);
    }

    /// <summary>
    /// Users and computers are added even if the unit request fails afterwards; the IsError check
    /// below leaves only the tree empty.
    /// </summary>
    private async void LoadData(int customerI3D, int? customerSiteI3D)
    {
        var assetManagementAdUsers = await _serverService.GetAllAssetManagementAdUserByCustomer(customerI3D);
        if (assetManagementAdUsers?.Data != null)
        {
            _userData.AddRange(assetManagementAdUsers.Data.Where(x =>
            {
                // With site 5, only records whose CustomerSiteI3D is 5 pass; a record with no site
                // compares unequal to 5 and is dropped. With no site given, every record passes.
                if (customerSiteI3D.HasValue)
                {
                    return x.CustomerSiteI3D == customerSiteI3D;
                }

                return true;
            }));
        }

        var assetManagementAdComputers =
            await _serverService.GetAllAssetManagementAdComputerByCustomer(customerI3D);
        if (assetManagementAdComputers?.Data != null)
        {
            _computerData.AddRange(assetManagementAdComputers.Data.Where(x =>
            {
                if (customerSiteI3D.HasValue)
                {
                    return x.CustomerSiteI3D == customerSiteI3D;
                }

                return true;
            }));
        }

        var assetManagementAdOrganizationalUnits =
            await _serverService.GetAllAssetManagementAdOrganizationalUnitsByCustomer(customerI3D);
        if (assetManagementAdOrganizationalUnits.IsError)
        {
            return;
        }

        if (assetManagementAdOrganizationalUnits.Data?.Result != null)
        {
            ADTreeView.AddRange(assetManagementAdOrganizationalUnits.Data.Result.Where(x =>
            {
                if (customerSiteI3D.HasValue)
                {
                    return x.CustomerSiteI3D == customerSiteI3D;
                }

                return true;
            }));
        }
    }

    private void ChangeContent()
    {
        SelectedElement = null;
        if (SelectedADTreeView == null)
        {
            SelectedOU = null;
            return;
        }

        // A new collection is assigned before it is filled, so the view binds to it and then
        // receives each Add as a change notification.
        SelectedOU = [];

        // Only items whose OrganizationalUnitI3D equals the selected unit's I3D are shown,
        // computers first and then users.
        foreach (var computer in _computerData.Where(x => x.OrganizationalUnitI3D == SelectedADTreeView.I3D))
        {
            SelectedOU.Add(new ActiveDirectoryGridItem(computer));
        }

        foreach (var user in _userData.Where(x => x.OrganizationalUnitI3D == SelectedADTreeView.I3D))
        {
            SelectedOU.Add(new ActiveDirectoryGridItem(user));
        }
    }
}
