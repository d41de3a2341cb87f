/*
 * View model that loads a customer's Active Directory organizational units and computers and shows
 * them as a name-sorted list of AdOrgUnit entries. It serves as a device filter for a deployment
 * group: a device matches when it is assigned to the currently highlighted unit. Changing the
 * highlighted unit raises FilterDependencyChanged so that listeners can rerun
 * IsFilterMatchDeviceI3D. SelectedAdOuIsSelected adds the highlighted unit to, or removes it from,
 * SelectedAdOus, a collection passed in by the caller and changed in place. Initialize must run
 * before the list has any content, and the IsLoading flag allows only one load at a time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Monitoring.Helper;
using DocuBoard.BL.VariableWizard.Actions.Deployment.WithDomain;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Resources;
using Zenvirix.MVVM.Util.Interfaces;

namespace DocuBoard.WPF.Views.VariableWizard.WizardPages.Deployment.DeploymentWithDomain.GroupView.ActiveDirectory;

public class GroupActiveDirectoryViewModel : Screen, IDeploymentGroupView
{
    private readonly IAssetManagementAdServerService _adServerService;
    private readonly IMessageManager _messageManager;
    private BindableCollection<AdOrgUnit> _adTreeView;
    private Visibility _checkboxVisibility;
    private List<int> _deviceI3Ds;
    private bool _isLoading;
    private BindableCollection<AdOrgUnit> _selectedAdOus;
    private AdOrgUnit _selectedADTreeView;

    /// <summary>
    /// selectedAdOus is the caller's own collection, so the check box edits it directly. The check
    /// box visibility is fixed here, and the services come from the IoC container.
    /// </summary>
    public GroupActiveDirectoryViewModel(BindableCollection<AdOrgUnit> selectedAdOus, bool showCheckbox)
    {
        this.SelectedAdOus = selectedAdOus;
        this.CheckboxVisibility = showCheckbox ? Visibility.Visible : Visibility.Collapsed;
        _adServerService = IoC.Get<IAssetManagementAdServerService>();
        _messageManager = IoC.Get<IMessageManager>();
        AdTreeView = new BindableCollection<AdOrgUnit>();
    }

    public bool IsLoading
    {
        get => _isLoading;
        set => Set(ref _isLoading, value);
    }

    public BindableCollection<AdOrgUnit> AdTreeView
    {
        get => _adTreeView;
        set => Set(ref _adTreeView, value);
    }

    public AdOrgUnit SelectedAdTreeView
    {
        get => _selectedADTreeView;
        set
        {
            // Set returns true only for a new value, so choosing the same unit again raises
            // nothing.
            if (Set(ref _selectedADTreeView, value))
            {
                // Listeners refilter their devices, and the check box rereads whether the new unit
                // is in SelectedAdOus.
                FilterDependencyChanged?.Invoke(this, new EventArgs());
                NotifyOfPropertyChange(() => SelectedAdOuIsSelected);
                NotifyOfPropertyChange(() => CheckboxVisibility);
            }
        }
    }

    public List<int> DeviceI3Ds
    {
        get => _deviceI3Ds;
        set
        {
            _deviceI3Ds = value;
            NotifyOfPropertyChange(() => DeviceI3Ds);
        }
    }

    public BindableCollection<AdOrgUnit> SelectedAdOus
    {
        get => _selectedAdOus;
        set
        {
            _selectedAdOus = value;
            NotifyOfPropertyChange();
        }
    }

    public bool SelectedAdOuIsSelected
    {
        get => SelectedAdOus.Contains(SelectedAdTreeView);
        set
        {
            // With no unit highlighted, the check box has no effect.
            if (SelectedAdTreeView == null)
                return;

            if (value)
            {
                // This prevents duplicates and returns without a change notification.
                if (SelectedAdOus.Contains(SelectedAdTreeView))
                    return;

                SelectedAdOus.Add(SelectedAdTreeView);
            }
            else
            {
                SelectedAdOus.Remove(SelectedAdTreeView);
            }

            NotifyOfPropertyChange();
        }
    }

    public Visibility CheckboxVisibility
    {
        get => _checkboxVisibility;
        set
        {
            _checkboxVisibility = value;
            NotifyOfPropertyChange();
        }
    }

    public DeploymentGroupViewType DeploymentGroupViewType => DeploymentGroupViewType.ActiveDirectory;

    public async Task Initialize(int customerI3D, List<int> deviceI3Ds)
    {
        DeviceI3Ds = deviceI3Ds;
        // A call made during a load still replaces DeviceI3Ds but starts no second load; the
        // running load keeps using the list it was given.
        if (!IsLoading)
        {
            IsLoading = true;
            try
            {
                // The finally block clears IsLoading even when LoadData throws.
                await LoadData(customerI3D, deviceI3Ds);
            }
            finally
            {
                IsLoading = false;
            }
        }
    }

    public bool IsFilterMatchDeviceI3D(int deviceI3D)
    {
        // Returns false when no unit is highlighted or the unit has no assigned device list.
        return SelectedAdTreeView?.AssignedDeviceI3Ds?.Contains(deviceI3D) ?? false;
    }

    public event EventHandler FilterDependencyChanged;

    private async Task LoadData(int customerI3D, List<int> allDeviceI3Ds)
    {
        // The list is cleared before fetching, so either error path below leaves it empty.
        AdTreeView.Clear();
        var orgUnits = await _adServerService.GetAllAssetManagementAdOrganizationalUnitsByCustomer(customerI3D);
        if (orgUnits.IsError)
        {
            _messageManager.ShowError(string.Format(
                    LocalizedStrings
                        .InventoryAnalyserViewModel_LoadActiveDirectoryGroups_EsIstFolgenderFehlerBeimLadenDerActiveDirectoryGruppenAufgetreten01,
                    Environment.NewLine, orgUnits.Message), LocalizedStrings.Fehler, MessageBoxButton.OK,
                MessageBoxImage.Stop);
            return;
        }

        Result<List<AssetManagementADComputerDTO>> activeDirectoryResult =
            await _adServerService.GetAllAssetManagementAdComputerByCustomer(customerI3D);
        if (activeDirectoryResult.IsError)
        {
            _messageManager.ShowError(string.Format(
                    LocalizedStrings
                        .InventoryAnalyserViewModel_LoadActiveDirectoryComputer_EsIstFolgenderFehlerBeimLadenDerActiveDirectoryComputerAufgetreten01,
                    Environment.NewLine, activeDirectoryResult.Message), LocalizedStrings.Fehler, MessageBoxButton.OK,
                MessageBoxImage.Stop);
            return;
        }

        // A missing result leaves the list empty without showing a message.
        if (orgUnits.Data?.Result == null)
        {
            return;
        }

        // Each unit receives the computers whose OrganizationalUnitI3D equals its I3D; for
        // example, computers in units 5, 5 and 7 give unit 5 two entries, unit 7 one, and every
        // other unit an empty list.
        foreach (var adUnit in orgUnits.Data.Result.OrderBy(x => x.Name))
        {
            var computers = activeDirectoryResult.Data?
                .Where(f => f.OrganizationalUnitI3D.Equals(adUnit.I3D))
                .ToList();

            var adOrgUnit = new AdOrgUnit(adUnit, computers ?? new List<AssetManagementADComputerDTO>());

            AdTreeView.Add(adOrgUnit);
#pragma warning disable CS4014
            // The returned task is not awaited, so LoadData, and with it IsLoading, can finish
            // before these calls complete.
            adOrgUnit.FindChildrenFromRealDevices(allDeviceI3Ds);
#pragma warning restore CS4014
        }
    }
}
