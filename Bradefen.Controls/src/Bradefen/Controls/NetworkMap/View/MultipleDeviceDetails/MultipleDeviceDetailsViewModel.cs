using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Bradefen.Controls.NetworkMap.View.AssetManagementDeviceList;
using Bradefen.Controls.NetworkMap.View.MultipleDeviceDetails.Dalrotia;
using Bradefen.Core.Extensions;
using Bradefen.Data.WebServices.Sales.DocumentationWizardArea;
using DevExpress.Mvvm;

namespace Bradefen.Controls.NetworkMap.View.MultipleDeviceDetails;

/// <summary>
/// Tracks the selection among several devices and keeps the antivirus actions fed with the selected
/// devices that have Dalrotia data.
/// </summary>
public class MultipleDeviceDetailsViewModel : ViewModelBase
{
    private ObservableCollection<AssetManagementDeviceDataWithActions> _items;
    public ObservableCollection<AssetManagementDeviceDataWithActions> Items
    {
        get => _items;
        set => SetProperty(ref _items, value, () => Items);
    }

    private ObservableCollection<AssetManagementDeviceDataWithActions> _selectedItems;
    public ObservableCollection<AssetManagementDeviceDataWithActions> SelectedItems
    {
        get => _selectedItems;
        set => SetProperty(ref _selectedItems, value, () => SelectedItems);
    }

    private MultipleDalrotiaActionsViewModel _multipleDalrotiaActionsViewModel;
    public MultipleDalrotiaActionsViewModel MultipleDalrotiaActionsViewModel
    {
        get => _multipleDalrotiaActionsViewModel;
        set => SetProperty(ref _multipleDalrotiaActionsViewModel, value, () => MultipleDalrotiaActionsViewModel);
    }

    private bool _hasSelectedDalrotiaDevices;
    public bool HasSelectedDalrotiaDevices
    {
        get => _hasSelectedDalrotiaDevices;
        set => SetProperty(ref _hasSelectedDalrotiaDevices, value, () => HasSelectedDalrotiaDevices);
    }


    public DelegateCommand SelectDalrotiaItemsCommand { get; }

    public MultipleDeviceDetailsViewModel(IList<AssetManagementDeviceData> items, ActiveDirectoryLoginDataDTO activeDirectoryLoginData)
    {
        Items = new ObservableCollection<AssetManagementDeviceDataWithActions>(items.Select(f => new AssetManagementDeviceDataWithActions(f)));
        SelectedItems = new ObservableCollection<AssetManagementDeviceDataWithActions>();
        // The handler tolerates a null MultipleDalrotiaActionsViewModel, so subscribing before
        // creating it is harmless.
        SelectedItems.CollectionChanged += SelectedItemsOnCollectionChanged;
        MultipleDalrotiaActionsViewModel = new MultipleDalrotiaActionsViewModel(SelectedItems, activeDirectoryLoginData);
        // Toggle. The first run replaces any manual selection with exactly the devices that have
        // Dalrotia data. The next run clears the whole selection, not only those devices.
        SelectDalrotiaItemsCommand = new DelegateCommand(() =>
        {
            if(!HasSelectedDalrotiaDevices)
            {
                SelectedItems.Clear();
                SelectedItems.AddRange(Items.Where(f => f.DeviceData.HasDalrotiaInformation));
                // The flag is set after the adds, because the handler resets it to false whenever
                // the selection holds no Dalrotia device, as it does during the Clear above.
                HasSelectedDalrotiaDevices = true;
            }
            else
            {
                SelectedItems.Clear();
                HasSelectedDalrotiaDevices = false;
            }
        });
    }

    /// <summary>
    /// Every selection change replaces the action view model's Items with a new collection of the
    /// selected Dalrotia devices, or an empty one if there are none.
    /// </summary>
    private void SelectedItemsOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs notifyCollectionChangedEventArgs)
    {
        if(MultipleDalrotiaActionsViewModel != null)
        {
            MultipleDalrotiaActionsViewModel.Items =
                SelectedItems.Where(f => f.DeviceData.HasDalrotiaInformation).ToList().Count > 0
                ? new ObservableCollection<AssetManagementDeviceDataWithActions>(SelectedItems.Where(f => f.DeviceData.HasDalrotiaInformation))
                : new ObservableCollection<AssetManagementDeviceDataWithActions>();
        }

        // The flag is only lowered here; only the command raises it. Selecting an Dalrotia device by
        // hand therefore leaves it false.
        if (SelectedItems.Count(f => f.DeviceData.HasDalrotiaInformation) == 0)
        {
            HasSelectedDalrotiaDevices = false;
        }
    }
}
