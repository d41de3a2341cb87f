/*
 * Builds one customer-site node of the maintenance-window tree and, in LoadData, its device class
 * children. Initialize must run first. It stores the site and customer id, and through the base it
 * splits the incoming window list. LoadData then reads CustomerSite, the customer id and
 * _allServiceModes set by that call. LoadData asks the server service for the customer's devices
 * and groups them by four device classes. Each non-empty group, a narrowed window list and a
 * category go to a new child taken from IoC.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Linq;
using System.Windows.Media.Imaging;
using Bradefen.Interfaces.ItPlaner;
using Caliburn.Micro;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.Bradefen.Monitoring;
using DocuBoard.WPF.Resources;
using Bradefen.Data.WebServices.Monitoring.Helper;
using TaldaLia.Bradefen.WebServices.Entities.Sales.Customers;

namespace DocuBoard.WPF.Views.ServiceMode.TreeItems;

/// <summary>
/// Tree node for one customer site, or for the customer's devices with no site when CustomerSite is
/// null.
/// </summary>
public class ServiceModeCustomerSiteTreeItemViewModel : BaseServiceModeTreeItemViewModel
{
    #region Services
    /// <summary>
    /// Used only by LoadData to fetch the devices that become child nodes.
    /// </summary>
    private readonly IAssetManagementServerService _serverService;
    #endregion

    #region Variables
    private CustomerSiteDTO _customerSite;
    /// <summary>
    /// LoadData reads this field directly when it builds the device filter.
    /// </summary>
    private int _customerI3D;
    #endregion

    #region Properties

    public CustomerSiteDTO CustomerSite
    {
        get => _customerSite;
        set => Set(ref _customerSite, value);
    }

    /// <summary>
    /// Read by the base added-event handler: a new window on this customer with no site set is
    /// taken in as inherited by this node.
    /// </summary>
    public int CustomerI3D
    {
        get => _customerI3D;
        set => Set(ref _customerI3D, value);
    }

    /// <summary>
    /// A null site shows the localized no-site label instead of a name.
    /// </summary>
    public override string DisplayText => CustomerSite?.Name ?? LocalizedStrings.MonCheckNoCustomerSiteTreeItemViewModel_OhneStandort;

    public override ServiceModeTreeItemType TreeItemType => ServiceModeTreeItemType.CustomerSite;
    #endregion

    #region Constructor
    public ServiceModeCustomerSiteTreeItemViewModel(
        IEventAggregator eventAggregator,
        IAssetManagementServerService serverService)
        : base(eventAggregator)
    {
        _serverService = serverService;
        Image = new BitmapImage(ResourceLinks.Site16);
    }
    #endregion

    /// <summary>
    /// A null site is passed to the base as 0, which is also the value the class node handler
    /// compares against when no site is set.
    /// </summary>
    public void Initialize(CustomerSiteDTO customerSite, int customerI3D, List<MonServiceMode> serviceModes)
    {
        this.CustomerSite = customerSite;
        this.CustomerI3D = customerI3D;
        InitializeServiceModes(serviceModes, customerSite?.I3D ?? 0);
    }

    /// <summary>
    /// Builds one device class child per device group that has devices, so empty groups get no
    /// node.
    /// </summary>
    public override async Task LoadData()
    {
        var devices = await _serverService.GetAssetManagementDeviceByFilter(new AssetManagementDeviceFilter
        {
            CustomerSiteI3D = this.CustomerSite?.I3D,
            CustomerI3D = this._customerI3D
        });
        // The result is filtered by site again on the client. With CustomerSite null, only devices
        // without a site match.
        var server = devices.Data.Result.Where(x => x.CustomerSiteI3D == this.CustomerSite?.I3D && x.DeviceClass.Equals(ChecklistVirtualObjectKindProvider.ClassMicrosoftWindows, StringComparison.InvariantCultureIgnoreCase)).ToList();
        // Class names are compared ignoring case. A device whose class equals none of the four
        // constants lands in no group and gets no node.
        var firewall = devices.Data.Result.Where(x => x.CustomerSiteI3D == this.CustomerSite?.I3D && x.DeviceClass.Equals(ChecklistVirtualObjectKindProvider.ClassFirewall, StringComparison.InvariantCultureIgnoreCase)).ToList();
        var switches = devices.Data.Result.Where(x => x.CustomerSiteI3D == this.CustomerSite?.I3D && x.DeviceClass.Equals(ChecklistVirtualObjectKindProvider.ClassSwitch, StringComparison.InvariantCultureIgnoreCase)).ToList();
        var accessPoints = devices.Data.Result.Where(x => x.CustomerSiteI3D == this.CustomerSite?.I3D && x.DeviceClass.Equals(ChecklistVirtualObjectKindProvider.ClassAccessPoint, StringComparison.InvariantCultureIgnoreCase)).ToList();

        if (server.Any())
        {
            // For example, take three windows with category Windows, Networkdevice and none. The
            // Windows child receives the first and the last.
            var serverViewModel = IoC.Get<ServiceModeDeviceClassTreeItemViewModel>();
            // Each child receives windows for its category plus those with no category set. The
            // child's own filter then separates inherited windows from its own.
            serverViewModel.Initialize(
                server, this.CustomerSite,
                this.CustomerI3D,
                this._allServiceModes.Where(x => (x.DeviceCategory == ChecklistVirtualObjectKind.Windows) || !x.DeviceCategory.HasValue).ToList(),
                ChecklistVirtualObjectKind.Windows);
            // Children are appended in the fixed order server, firewall, switch, access point,
            // whatever order the devices arrive in. Children is not cleared beforehand.
            this.Children.Add(serverViewModel);
        }

        if (firewall.Any())
        {
            var firewallViewModel = IoC.Get<ServiceModeDeviceClassTreeItemViewModel>();
            // Passes Networkdevice windows plus those with no category. A value equal to
            // Networkdevice already differs from MacOS and Linux, so the two extra checks do not
            // narrow the result further.
            firewallViewModel.Initialize(
                firewall, this.CustomerSite,
                this.CustomerI3D,
                this._allServiceModes.Where(
                        x => ((x.DeviceCategory == ChecklistVirtualObjectKind.Networkdevice) && (x.DeviceCategory != ChecklistVirtualObjectKind.MacOS && x.DeviceCategory != ChecklistVirtualObjectKind.Linux)) || !x.DeviceCategory.HasValue)
                    .ToList(),
                ChecklistVirtualObjectKind.Networkdevice);
            this.Children.Add(firewallViewModel);
        }

        if (switches.Any())
        {
            var switchViewModel = IoC.Get<ServiceModeDeviceClassTreeItemViewModel>();
            // Switches are given the Linux category, so this child receives Linux windows plus
            // those with no category. Once the value equals Linux, the inequality checks add
            // nothing.
            switchViewModel.Initialize(
                switches, this.CustomerSite,
                this.CustomerI3D,
                this._allServiceModes.Where(
                        x => (x.DeviceCategory != ChecklistVirtualObjectKind.Networkdevice && x.DeviceCategory != ChecklistVirtualObjectKind.MacOS && x.DeviceCategory == ChecklistVirtualObjectKind.Linux) || !x.DeviceCategory.HasValue)
                    .ToList(),
                ChecklistVirtualObjectKind.Linux);
            this.Children.Add(switchViewModel);
        }

        if (accessPoints.Any())
        {
            var accessPointViewModel = IoC.Get<ServiceModeDeviceClassTreeItemViewModel>();
            // Access points are given the MacOS category and receive MacOS windows plus those with
            // no category.
            accessPointViewModel.Initialize(
                accessPoints, this.CustomerSite,
                this.CustomerI3D,
                this._allServiceModes.Where(
                        x => (x.DeviceCategory != ChecklistVirtualObjectKind.Networkdevice && x.DeviceCategory != ChecklistVirtualObjectKind.Linux && x.DeviceCategory == ChecklistVirtualObjectKind.MacOS) || !x.DeviceCategory.HasValue)
                    .ToList(),
                ChecklistVirtualObjectKind.MacOS);
            this.Children.Add(accessPointViewModel);
        }
    }
}
