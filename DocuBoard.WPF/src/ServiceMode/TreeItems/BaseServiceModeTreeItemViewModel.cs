/*
 * Base view model for service-mode tree nodes: it splits a flat list of service-mode windows into
 * those set on this node and those inherited from higher levels, then keeps both lists current
 * from aggregator events. A derived node calls InitializeServiceModes with the full list and its
 * own key, and the branch taken depends on the TreeItemType the subclass returns. After that,
 * added-window events append to the inherited list and the stored full list only, while
 * deleted-window events remove the window by I3D from all three lists. HasServiceMode follows
 * whether ServiceModes holds any entries.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading;
using System.Threading.Tasks;
using System.Linq;
using Bradefen.Core.Extensions;
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Interfaces.ItPlaner;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using DocuBoard.WPF.Views.ServiceMode.Events;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.ServiceMode.TreeItems;

public abstract class BaseServiceModeTreeItemViewModel : TreeItemViewModel,
    IHandle<ServiceModeAddedEvent>,
    IHandle<ServiceModeDeletedEvent>
{
    private ObservableCollection<MonServiceMode> _inheritedServiceModes;
    private ObservableCollection<MonServiceMode> _serviceModes;
    /// <summary>
    /// Full list as passed to InitializeServiceModes, kept as the same reference, so additions and
    /// removals here change that list for any other holder of it.
    /// </summary>
    protected List<MonServiceMode> _allServiceModes;

    public abstract ServiceModeTreeItemType TreeItemType { get; }

    /// <summary>
    /// Chooses own and inherited windows by node level. For a device with key 42, a window with
    /// DeviceI3D 42 becomes its own, one with no device becomes inherited, and one with DeviceI3D 7
    /// lands in neither list. The add handler calls Add on InheritedServiceModes and
    /// _allServiceModes, so this needs to run first.
    /// </summary>
    protected void InitializeServiceModes(List<MonServiceMode> serviceModes, int objectI3D)
    {
        _allServiceModes = serviceModes;
        switch (TreeItemType)
        {
            case ServiceModeTreeItemType.Device:
                InheritedServiceModes =
                    serviceModes.Where(x => !x.DeviceI3D.HasValue)
                        .ToObservableCollection();
                ServiceModes = serviceModes.Where(x => x.DeviceI3D == objectI3D)
                    .ToObservableCollection();
                break;
            case ServiceModeTreeItemType.DeviceCategory:
                // For this level the key is cast to the category enum, so objectI3D carries a
                // category value rather than a record id.
                InheritedServiceModes =
                    serviceModes.Where(x => !x.DeviceCategory.HasValue)
                        .ToObservableCollection();
                ServiceModes = serviceModes.Where(
                        x => x.DeviceCategory == (ChecklistVirtualObjectKind) objectI3D && !x.DeviceI3D.HasValue)
                    .ToObservableCollection();
                if (this is ServiceModeDeviceClassTreeItemViewModel serviceModeDeviceClassTreeItemViewModel)
                {
                    // Called after ServiceModes is assigned, so the device-class node receives the
                    // freshly filtered collection.
                    serviceModeDeviceClassTreeItemViewModel.ServiceModeChange(ServiceModes);
                }

                break;
            case ServiceModeTreeItemType.CustomerSite:
                InheritedServiceModes = serviceModes.Where(x => !x.CustomerSiteI3D.HasValue)
                    .ToObservableCollection();
                ServiceModes = serviceModes.Where(
                        x => x.CustomerSiteI3D == objectI3D
                             && !x.DeviceCategory.HasValue)
                    .ToObservableCollection();
                break;
            case ServiceModeTreeItemType.Customer:
                // The customer level assigns no inherited list, so InheritedServiceModes keeps
                // what it held before, which is null on a new node.
                ServiceModes = serviceModes.Where(
                        x => x.CustomerI3D == objectI3D
                             && !x.CustomerSiteI3D.HasValue)
                    .ToObservableCollection();
                break;
        }
    }

    public ObservableCollection<MonServiceMode> InheritedServiceModes
    {
        get => _inheritedServiceModes;
        set => Set(ref _inheritedServiceModes, value);
    }

    public ObservableCollection<MonServiceMode> ServiceModes
    {
        get => _serviceModes;
        set
        {
            Set(ref _serviceModes, value);
            // HasServiceMode is recomputed on every assignment, and an empty collection clears it.
            if (value.Count == 0)
            {
                HasServiceMode = false;
                return;
            }

            HasServiceMode = true;
        }
    }

    /// <summary>
    /// Subscribing on the published thread means both HandleAsync methods run on whichever thread
    /// publishes the event.
    /// </summary>
    protected BaseServiceModeTreeItemViewModel(
        IEventAggregator eventAggregator)
        : base(eventAggregator)
        => eventAggregator.SubscribeOnPublishedThread(this);

    #region Eventhandler

    /// <summary>
    /// Added windows go only to the inherited list and the full list, never to ServiceModes. Each
    /// block tests for a concrete subclass, so a node whose type matches none of the three, such as
    /// the customer node, ignores additions.
    /// </summary>
    public Task HandleAsync(
        ServiceModeAddedEvent message,
        CancellationToken token)
    {
        // A site node inherits a window set on its customer with no site.
        if (this is ServiceModeCustomerSiteTreeItemViewModel serviceModeCustomerSiteTreeItemViewModel
            && message.ServiceMode.CustomerI3D == serviceModeCustomerSiteTreeItemViewModel.CustomerI3D
            && !message.ServiceMode.CustomerSiteI3D.HasValue)
        {
            InheritedServiceModes.Add(message.ServiceMode);
            _allServiceModes.Add(message.ServiceMode);
        }

        // A device-class node inherits a window on its site with no category, comparing against 0
        // when it has no site, or a window on its customer with no site.
        if (this is ServiceModeDeviceClassTreeItemViewModel
            {
            } serviceModeDeviceClassTreeItemViewModel
            && (message.ServiceMode.CustomerSiteI3D == (serviceModeDeviceClassTreeItemViewModel.CustomerSite?.I3D ?? 0) && !message.ServiceMode.DeviceCategory.HasValue
                || (!message.ServiceMode.CustomerSiteI3D.HasValue
                    && message.ServiceMode.CustomerI3D == serviceModeDeviceClassTreeItemViewModel.CustomerI3D
                )))
        {
            InheritedServiceModes.Add(message.ServiceMode);
            _allServiceModes.Add(message.ServiceMode);
        }

        // Matches a window on the device's category at its customer and site (0 without one) with
        // no device set, one on the device's site with no category, or one on the customer with no
        // site.
        if (this is ServiceModeDeviceTreeItemViewModel
            {
            } serviceModeDeviceTreeItemViewModel
            && (message.ServiceMode.DeviceCategory == GetDeviceCategory(serviceModeDeviceTreeItemViewModel)
                && message.ServiceMode.DeviceI3D is null
                && message.ServiceMode.CustomerI3D == serviceModeDeviceTreeItemViewModel.Device.CustomerI3D
                && message.ServiceMode.CustomerSiteI3D == (serviceModeDeviceTreeItemViewModel.Device.CustomerSiteI3D ?? 0)
                || (message.ServiceMode.DeviceCategory is null
                    && message.ServiceMode.CustomerSiteI3D == serviceModeDeviceTreeItemViewModel.Device.CustomerSiteI3D)
                || (!message.ServiceMode.CustomerSiteI3D.HasValue
                    && message.ServiceMode.CustomerI3D == serviceModeDeviceTreeItemViewModel.Device.CustomerI3D
                )))
        {
            InheritedServiceModes.Add(message.ServiceMode);
            _allServiceModes.Add(message.ServiceMode);
        }

        return Task.CompletedTask;
    }

    /// <summary>
    /// Removes by I3D from every list. The null checks let this run on a node whose lists were
    /// never set, and HasServiceMode is recomputed here because RemoveWhere bypasses the
    /// ServiceModes setter.
    /// </summary>
    public Task HandleAsync(
        ServiceModeDeletedEvent message,
        CancellationToken token)
    {
        ServiceModes?.RemoveWhere(x => x.I3D == message.ServiceModeI3D);
        HasServiceMode = ServiceModes?.Count > 0;
        InheritedServiceModes?.RemoveWhere(x => x.I3D == message.ServiceModeI3D);
        _allServiceModes?.RemoveWhere(x => x.I3D == message.ServiceModeI3D);
        return Task.CompletedTask;
    }

    #endregion

    /// <summary>
    /// The device class is lowercased before matching, and any value outside the three listed kinds
    /// maps to Networkdevice.
    /// </summary>
    private ChecklistVirtualObjectKind GetDeviceCategory(ServiceModeDeviceTreeItemViewModel deviceTreeItem) => deviceTreeItem.Device.DeviceClass.ToLowerInvariant() switch
    {
        ChecklistVirtualObjectKindProvider.ClassLinux => ChecklistVirtualObjectKind.Linux,
        ChecklistVirtualObjectKindProvider.ClassMicrosoftWindows => ChecklistVirtualObjectKind.Windows,
        ChecklistVirtualObjectKindProvider.ClassMacOS => ChecklistVirtualObjectKind.MacOS,
        _ => ChecklistVirtualObjectKind.Networkdevice
    };
}
