/*
 * Drives a wizard page where the user picks installed MSI applications to remove from the devices
 * of a customer chosen on an earlier page. On first activation it loads that customer's devices,
 * their operating systems and their applications, and builds one grid device per device that has
 * at least one application. The left grid is a device tree narrowed by the online, workstation and
 * server filters. Selecting exactly one software node fills a right-hand list with copies of every
 * filtered device that has software of the same display name, and two property-changed handlers
 * keep the check marks of both sides in step. Before the next page is shown, the checked software
 * per filtered device is pushed on to the later pages.
 */
namespace DocuBoard.WPF.Views.VariableWizard.WizardPages.Uninstallation
{
    using System;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Windows;
    using System.Windows.Media.Imaging;
    using Caliburn.Micro;
    using TaldaLia.Bradefen.WebServices.Entities.Monitoring;
    using DataObjects.Entities;
    using Entities;
    using DocuBoard.BL.VariableWizard;
    using DocuBoard.BL.VariableWizard.WizardData;
    using DocuBoard.BL.VariableWizard.WizardData.Deployment;
    using DocuBoard.BL.VariableWizard.WizardData.Uninstallation;
    using DocuBoard.Contracts.Bradefen;
    using DocuBoard.Common.Helper;
    using Resources;
    using Zenvirix.MVVM.Util.Interfaces;
    using Zenvirix.MVVM.Util.Util.Extensions;
    using DevExpress.Mvvm.Native;
    using Bradefen.Data.WebServices.Monitoring;
    using Bradefen.Host.RestRequests;

    public class SoftwareUninstallationViewModel
        : VariableWizardPage
    {
        #region Fields

        /// <summary>
        /// Right-hand list: separate device instances built for the single selected software, not
        /// the same objects as in the left tree.
        /// </summary>
        private ObservableCollection<GridUninstallationDevice> _devicesWithSelectedSoftware;
        /// <summary>
        /// Loaded devices that pass the current filters; replaced as a whole by FilterDevices and
        /// read when data is pushed.
        /// </summary>
        private ObservableCollection<GridUninstallationDevice> _filteredDevices;
        private ObservableCollection<GridUninstallationDeviceSoftwarePublisher> _filteredSoftwareWithDevices;
        private bool _groupedByDevices;
        private bool _groupedBySoftware;
        /// <summary>
        /// Set before the first service call, so later activations never reload, and a load that
        /// ended in an error is not repeated either.
        /// </summary>
        private bool _isInitialized;
        private List<AssetManagementApplicationDTO> _loadedApplication;
        /// <summary>
        /// Every device that has at least one loaded application, kept unfiltered so the filters
        /// can be changed and reapplied without reloading.
        /// </summary>
        private List<GridUninstallationDevice> _loadedDevices;
        private bool _onlineOnly;
        /// <summary>
        /// Backing value of the right-hand select-all box, also written directly by the handlers so
        /// that they do not run the setter's loop over all devices.
        /// </summary>
        private bool? _rightDevicesChecked;
        private ObservableCollection<object> _selectedItems;
        private bool _serverOnly;
        /// <summary>
        /// Set from data pushed by an earlier page; Initialize reads it without a null check, so
        /// the push must come before activation.
        /// </summary>
        private CustomerWithOrder _userSelectedCustomer;
        private bool _workstationOnly;

        #endregion

        #region Constructors and Destructors

        /// <summary>
        ///     Initialisiert eine neue Instanz der <see cref="SoftwareUninstallationViewModel" /> Klasse.
        /// </summary>
        public SoftwareUninstallationViewModel()
            : base(new BitmapImage(ResourceLinks.RemoveSoftware), LocalizedStrings.SoftwareUninstallationViewModel_SoftwareUninstallationViewModel_SoftwareAuswahl)
        {
            // Assigned through the property so the collection-changed handler gets attached.
            this.SelectedItems = new ObservableCollection<object>();
            this.DevicesWithSelectedSoftware = new ObservableCollection<GridUninstallationDevice>();
            // Starts in device grouping; the grouping setters ignore false, so one of the two
            // grouping flags stays true from here on.
            this.GroupedByDevices = true;
        }

        #endregion

        #region Public Properties

        public bool UpdateSelectedSoftwareOnAllFilteredDevices
        {
            // True only when the first selected item is a software node whose check state is
            // exactly true; null counts as false.
            get => this.SelectedItems?.FirstOrDefault() is GridUninstallationDeviceSoftware x && x.IsChecked == true;

            set
            {
                // With exactly one software node selected, its check state is copied to every
                // software node of the same display name under all filtered devices, for example
                // ticking one application on five devices at once.
                var selectedItem = this.SelectedItems?.FirstOrDefault() as GridUninstallationDeviceSoftware;
                if (selectedItem is not null && this.SelectedItems.Count == 1)
                {
                    this._filteredDevices.SelectMany(x => x.Children.SelectMany(y => y.Children)).Where(x => x.DisplayName == selectedItem.DisplayName)
                        .ForEach(x => x.IsChecked = value);
                }
                
                // Refreshes the device tri-state of the selection, since checking software can
                // change the devices' own state.
                this.NotifyOfPropertyChange(() => this.UpdateSelected);
            }
        }

        /// <summary>
        ///     Gets or sets the devices with selected software property.
        /// </summary>
        public ObservableCollection<GridUninstallationDevice> DevicesWithSelectedSoftware
        {
            get => this._devicesWithSelectedSoftware;

            set => this.Set(ref this._devicesWithSelectedSoftware, value, nameof(this.DevicesWithSelectedSoftware));
        }

        /// <summary>
        ///     Gets or sets the update selected.
        /// </summary>
        public bool? UpdateSelected
        {
            get
            {
                // Tri-state over the selected device items only: true when all are checked, false
                // when each is false or null, otherwise null. With no device selected, All is true
                // on an empty sequence, so the result is true.
                return this.SelectedItems.Where(x => x is GridUninstallationDevice).Cast<GridUninstallationDevice>().All(x => x.IsChecked.GetValueOrDefault()) ? true : this.SelectedItems.Where(x => x is GridUninstallationDevice).Cast<GridUninstallationDevice>().All(x => x.IsChecked?.Equals(false) ?? true) ? false : null;
            }

            set
            {
                // A null from the view is treated as true, so an indeterminate box becomes fully
                // checked.
                this.UpdateSelectedSoftware(value.GetValueOrDefault(true));
                this.NotifyOfPropertyChange(() => this.UpdateSelected);
            }
        }

        /// <summary>
        ///     Gets or sets the filtered devices.
        /// </summary>
        public ObservableCollection<GridUninstallationDevice> FilteredDevices
        {
            get => this._filteredDevices;

            set => this.Set(ref this._filteredDevices, value, nameof(this.FilteredDevices));
        }

        /// <summary>
        ///     Gets or sets the filtered software with devices.
        /// </summary>
        public ObservableCollection<GridUninstallationDeviceSoftwarePublisher> FilteredSoftwareWithDevices
        {
            get => this._filteredSoftwareWithDevices;

            set => this.Set(ref this._filteredSoftwareWithDevices, value, nameof(this.FilteredSoftwareWithDevices));
        }

        /// <summary>
        ///     Gets or sets the right devices checked.
        /// </summary>
        public bool? RightDevicesChecked
        {
            get => this._rightDevicesChecked;

            set
            {
                // Only a real change is passed to the devices. Each device it sets raises
                // RightSideOnPropertyChanged, which recomputes this value from the devices.
                if (this.Set(ref this._rightDevicesChecked, value, nameof(this.RightDevicesChecked)))
                {
                    this.DevicesWithSelectedSoftware?.ForEach(x => x.IsChecked = value);
                }
            }
        }

        /// <summary>
        ///     Gets or sets a value indicating whether [server only].
        /// </summary>
        public bool ServerOnly
        {
            get => this._serverOnly;

            set
            {
                // No equality guard, so setting the same value still notifies and refilters.
                this._serverOnly = value;

                // Server and workstation filters exclude each other: turning one on clears the
                // other's field directly, and FilterDevices then applies at most one class filter.
                if (value)
                {
                    this._workstationOnly = !value;
                    this.NotifyOfPropertyChange(() => this.WorkstationOnly);
                }

                this.NotifyOfPropertyChange(() => this.ServerOnly);
                this.FilterDevices();
            }
        }

        /// <summary>
        ///     Gets or sets a value indicating whether [workstation only].
        /// </summary>
        public bool WorkstationOnly
        {
            get => this._workstationOnly;

            set
            {
                this._workstationOnly = value;

                if (value)
                {
                    this._serverOnly = !value;
                    this.NotifyOfPropertyChange(() => this.ServerOnly);
                }

                this.NotifyOfPropertyChange(() => this.WorkstationOnly);
                this.FilterDevices();
            }
        }

        /// <summary>
        /// Get or set grouped by devices
        /// </summary>
        public bool GroupedByDevices
        {
            get => this._groupedByDevices;

            set
            {
                // False is ignored, so the two grouping flags act like radio buttons and can't
                // both be cleared from the view.
                if (!value)
                {
                    return;
                }

                this._groupedByDevices = value;
                this._groupedBySoftware = !value;

                this.NotifyOfPropertyChange(() => this.GroupedBySoftware);
                this.NotifyOfPropertyChange(() => this.GroupedByDevices);
            }
        }

        /// <summary>
        /// Get or set grouped by software
        /// </summary>
        public bool GroupedBySoftware
        {
            get => this._groupedBySoftware;

            set
            {
                if (!value)
                {
                    return;
                }
                
                this._groupedBySoftware = value;
                this._groupedByDevices = !value;

                this.NotifyOfPropertyChange(() => this.GroupedByDevices);
                this.NotifyOfPropertyChange(() => this.GroupedBySoftware);
            }
        }

        /// <summary>
        ///     Gets or sets a value indicating whether [online only].
        /// </summary>
        public bool OnlineOnly
        {
            get => this._onlineOnly;

            set
            {
                // Refilters only when the value really changed.
                if (this.Set(ref this._onlineOnly, value, nameof(this.OnlineOnly)))
                {
                    this.FilterDevices();
                }
            }
        }

        public ObservableCollection<object> SelectedItems
        {
            get => this._selectedItems;

            set
            {
                // An unchanged collection keeps its current subscription and skips the
                // notification.
                if (!this.Set(ref this._selectedItems, value, nameof(this.SelectedItems)))
                {
                    return;
                }

                if (this._selectedItems is not null)
                {
                    // Removing before adding keeps the handler from being attached twice to the
                    // same collection.
                    this.SelectedItems.CollectionChanged -= this.SelectedItemsOnCollectionChanged;
                    this.SelectedItems.CollectionChanged += this.SelectedItemsOnCollectionChanged;
                }

                this.NotifyOfPropertyChange(() => this.UpdateSelected);
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Called when [other page push data] [the specified wizard data].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="wizardData">The wizard data.</param>
        protected override void OnOtherPagePushData(object sender, IHaveVariableWizardData wizardData)
        {
            // Only the customer message is kept here; every message is still passed on to the base
            // page.
            if (wizardData is InventoryWizardPageCustomerSelected inventoryWizardPageCustomerSelected)
            {
                this._userSelectedCustomer = inventoryWizardPageCustomerSelected.Customer;
            }

            base.OnOtherPagePushData(sender, wizardData);
        }

        ///<inheritdoc/>
        protected override async Task OnActivateAsync(CancellationToken token)
        {
            // Loading runs only on the first activation; see Initialize.
            await this.Initialize();
        }

        /// <summary>
        /// Called before the next page is shown.
        /// </summary>
        /// <param name="nextPage">The next page.</param>
        public override void BeforeNextPage(VariableWizardPage nextPage)
        {
            // Pushes the checked software so later pages can use it.
            this.PushInventoryData();
        }

        /// <summary>
        /// Pushes the inventory data.
        /// </summary>
        private void PushInventoryData()
        {
            // Only devices in FilteredDevices are included, so a checked device hidden by a filter
            // is not pushed. A device goes in when any software node under it is checked (null
            // counts as unchecked), together with the applications of exactly those nodes; for
            // example, three checked nodes of two groups give one device with three applications.
            this.PushData(new UninstallationWizardDevices()
                          {
                              UninstallationDevices = this.FilteredDevices.Where(x => x.Children.Any(y => y.Children.Any(z => z.IsChecked.GetValueOrDefault())))
                                                          .Select(x => new UninstallationDeviceInformation()
                                                                       {
                                                                           Device = x.Device,
                                                                           Applications = x.Children.Where(y => y.Children.Any(z => z.IsChecked.GetValueOrDefault()))
                                                                                           .SelectMany(y => y.Children.Where(z => z.IsChecked.GetValueOrDefault()).Select(z => z.Application)).ToList()
                                                                       }).ToList()
                          });
        }

        /// <summary>
        /// Initializes page.
        /// </summary>
        private async Task Initialize()
        {
            if (this._isInitialized)
            {
                return;
            }

            this._isInitialized = true;
            // The busy state is cleared on each error return and before filtering, so the page
            // doesn't stay busy.
            this.WorkingState.IsWorking = true;
            this.WorkingState.IsWorkingMessage = LocalizedStrings.DeviceSelectionForLicenseRolloutViewModel_Initialize_LadeGeräte;
            // Devices come first because the application request below needs their identifiers.
            Result<List<AssetManagementDeviceDTO>> devices = await IoC.Get<IAssetManagementServerService>().GetAllAssetManagementDeviceByCustomer(new GetAssetManagementDeviceByIdentifierRequest()
                                                          {
                                                              CustomerI3D = this._userSelectedCustomer.Customer.I3D,
                                                              SortOrderColumn = TaldaLia.Bradefen.WebServices.Entities.Monitoring.AssetManagementDeviceColumn.DeviceName,
                                                              SearchValue = string.Empty,
                                                              TpmModuleOnly = false
                                                          });

            if (devices.IsError)
            {
                this.WorkingState.IsWorking = false;
                IoC.Get<IMessageManager>().ShowError(string.Format(LocalizedStrings.SoftwareUninstallationViewModel_Initialize_FolgenderFehlerIstBeimLadenDerGeräteAufgetreten01, Environment.NewLine, devices.Message), LocalizedStrings.Error, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            // Operating systems are loaded per customer and later matched to devices by device
            // identifier.
            Result<List<AssetManagementOSDTO>> os = await IoC.Get<IAssetManagementServerService>().GetAssetManagementOsByCustomerId(this._userSelectedCustomer.Customer.I3D);
            if (os.IsError)
            {
                this.WorkingState.IsWorking = false;
                IoC.Get<IMessageManager>().ShowError(string.Format(LocalizedStrings.SoftwareUninstallationViewModel_Initialize_FolgenderFehlerIstBeimLadenDerBetriebssystemeAufgetreten01, Environment.NewLine, os.Message), LocalizedStrings.Error, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            // Only MSI applications of the loaded devices are requested.
            Result<List<AssetManagementApplicationDTO>> applications = await IoC.Get<IAssetManagementServerService>().GetAssetManagementApplicationByFilter(new AssetManagementApplicationFilter()
                                                               {
                                                                   MsiOnly = true,
                                                                   DeviceI3Ds = devices.Data.Select(x => x.I3D).ToList()
                                                               });
            if (applications.IsError)
            {
                this.WorkingState.IsWorking = false;
                IoC.Get<IMessageManager>().ShowError(string.Format(LocalizedStrings.SoftwareUninstallationViewModel_Initialize_FolgenderFehlerIstBeimLadenDerSoftwareAufgetreten01, Environment.NewLine, applications.Message), LocalizedStrings.Error, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            this._loadedApplication = applications.Data.ToList();
            // Devices without any loaded application are dropped: with devices 1, 2 and 3 and
            // applications only on 1 and 3, two grid devices are built. Each gets its own
            // applications and the reported OS of the first OS entry with its identifier, or null
            // when there is none.
            this._loadedDevices = new List<GridUninstallationDevice>(devices.Data.Where(x => this._loadedApplication.Any(y => y.DeviceI3D == x.I3D))
                                                                            .Select(x => new GridUninstallationDevice(this._loadedApplication.Where(y => y.DeviceI3D == x.I3D).ToList(), x, os.Data.FirstOrDefault(y => y.DeviceI3D == x.I3D)?.ReportedOS)));

            // Left-hand devices report check changes to OnPropertyChanged, which mirrors them to
            // the right-hand list.
            this._loadedDevices.ForEach(x => x.PropertyChanged += this.OnPropertyChanged);

            this.WorkingState.IsWorking = false;
            // Fills FilteredDevices for the first time; before this point FilterDevices does
            // nothing.
            this.FilterDevices();
        }

        private void OnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            // Reacts only to a left-hand device's IsChecked change, and only when that device has
            // a copy in the right-hand list.
            if (sender is GridUninstallationDevice device && propertyChangedEventArgs.PropertyName == nameof(GridUninstallationDevice.IsChecked))
            {
                var rightDevice = this.DevicesWithSelectedSoftware.FirstOrDefault(x => x.Device == device.Device);
                
                if (rightDevice is null)
                {
                    return;
                }

                var selectedItem = this.SelectedItems?.FirstOrDefault() as GridUninstallationDeviceSoftware;
                if (selectedItem is not null && this.SelectedItems.Count == 1)
                {
                    // Reads the state of the selected software's node on this device, or null when
                    // the device has no node of that name.
                    var child = device.Children.FirstOrDefault(z => z.Children.Any(a => a.DisplayName == selectedItem.DisplayName))
                        ?.Children.FirstOrDefault(a => a.DisplayName == selectedItem.DisplayName)?.IsChecked;

                    var isChecked = rightDevice.IsChecked;

                    // Writes only on a difference; the write raises RightSideOnPropertyChanged,
                    // which then finds equal values and stops instead of writing back.
                    if (child != isChecked)
                    {
                        rightDevice.IsChecked = child;
                    }
                }
            }
        }

        private void RightSideOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            if (sender is GridUninstallationDevice device && propertyChangedEventArgs.PropertyName == nameof(GridUninstallationDevice.IsChecked))
            {
                var selectedItem = this.SelectedItems?.FirstOrDefault() as GridUninstallationDeviceSoftware;
                if (selectedItem is not null && this.SelectedItems.Count == 1)
                {
                    // Finds the left-hand software node matching the selected software on the
                    // filtered device whose Device equals this right-hand device's Device.
                    var child = this.FilteredDevices.FirstOrDefault(x => x.Device == device.Device)?.Children
                        ?.FirstOrDefault(y => y.Children.Any(z => z.Application.DisplayName == selectedItem.DisplayName))
                        ?.Children.FirstOrDefault(x => x.DisplayName == selectedItem.DisplayName);
                    
                    if (child is null)
                    {
                        return;
                    }

                    var isChecked = device.IsChecked;

                    // A null right-hand state is not copied to the node, and equal values are
                    // skipped so the left-hand handler does not write back again.
                    if (isChecked != child.IsChecked && device.IsChecked.HasValue)
                    {
                        child.IsChecked = device.IsChecked.Value;
                    }
                }
            }

            // Recomputed after any property change of a right-hand device: all checked gives true,
            // some checked gives null and none gives false. An empty list gives true, because All
            // holds on an empty sequence.
            if (this.DevicesWithSelectedSoftware.All(x => x.IsChecked.GetValueOrDefault()))
            {
                this._rightDevicesChecked = true;
            }

            else if (this.DevicesWithSelectedSoftware.Any(x => x.IsChecked.GetValueOrDefault()))
            {
                this._rightDevicesChecked = null;
            }

            else
            {
                this._rightDevicesChecked = false;
            }

            this.NotifyOfPropertyChange(() => this.RightDevicesChecked);
        }

        private void UpdateSelectedSoftware(bool updateValue)
        {
            // Only device items of the selection are changed; selected software nodes are left as
            // they are.
            this.SelectedItems.Where(x => x is GridUninstallationDevice).Cast<GridUninstallationDevice>().ForEach(x => x.IsChecked = updateValue);
        }

        private void FilterDevices()
        {
            // Nothing is loaded before Initialize has finished, so there is nothing to filter yet.
            if (this._loadedDevices is null)
            {
                return;
            }

            // Starts from a predicate that accepts every device and adds one condition per active
            // filter with And.
            Func<GridUninstallationDevice, bool> where = x => true;

            if (this.OnlineOnly)
            {
                where = where.And(x => x.IsOnline);
            }

            if (this.WorkstationOnly)
            {
                where = where.And(x => x.Device.DeviceClass == TaldaLia.Bradefen.WebServices.Entities.Monitoring.AssetManagementDeviceClass.Workstation);
            }

            if (this.ServerOnly)
            {
                where = where.And(x => x.Device.DeviceClass == TaldaLia.Bradefen.WebServices.Entities.Monitoring.AssetManagementDeviceClass.Server);
            }

            // A new collection replaces the old one, so bindings see a property change; the
            // right-hand list is not rebuilt here.
            this.FilteredDevices = new ObservableCollection<GridUninstallationDevice>(this._loadedDevices.Where(where));
        }

        private void SelectedItemsOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Any selection change can alter the device tri-state, so it is refreshed first.
            this.NotifyOfPropertyChange(() => this.UpdateSelected);

            var software = this.SelectedItems.FirstOrDefault() as GridUninstallationDeviceSoftware;

            // The right-hand list exists only while exactly one item, a software node, is
            // selected; any other selection clears it.
            if (software is not null && this.SelectedItems.Count == 1)
            {
                // Devices are matched by application display name, so the same product on
                // different devices counts as one selection.
                var devicesWithSoftware = this.FilteredDevices.Where(x => x.Children.Any(y => y.Children.Any(z => z.Application.DisplayName == software.DisplayName))).ToList();
                // New device objects are built from device, OS and online state, so right-hand
                // check marks are separate state that the handlers keep in step.
                this.DevicesWithSelectedSoftware = new ObservableCollection<GridUninstallationDevice>(devicesWithSoftware.Select(x => new GridUninstallationDevice(x.Device, x.OS, x.IsOnline)));

                this.DevicesWithSelectedSoftware.ForEach(x =>
                {
                    // Each copy starts with the state of its device's node for the selected
                    // software, which may be null.
                    x.IsChecked = this.FilteredDevices.FirstOrDefault(y => y.Device == x.Device)?.Children.FirstOrDefault(z => z.Children.Any(a => a.DisplayName == software.DisplayName))
                        ?.Children.FirstOrDefault(a => a.DisplayName == software.DisplayName)?.IsChecked;
                });
                
                // The handler is attached only after the initial states are set, so setting them
                // does not run the sync back to the left side.
                this.DevicesWithSelectedSoftware.ForEach(x => x.PropertyChanged += this.RightSideOnPropertyChanged);

                // Same tri-state rule as in RightSideOnPropertyChanged, written to the field to
                // avoid the setter's loop over all devices.
                if (this.DevicesWithSelectedSoftware.All(x => x.IsChecked.GetValueOrDefault()))
                {
                    this._rightDevicesChecked = true;
                }
                
                else if (this.DevicesWithSelectedSoftware.Any(x => x.IsChecked.GetValueOrDefault()))
                {
                    this._rightDevicesChecked = null;
                }
                else
                {
                    this._rightDevicesChecked = false;
                }

                this.NotifyOfPropertyChange(() => this.RightDevicesChecked);
            }
            else
            {
                // Clears the existing collection in place instead of replacing it, and resets the
                // select-all box to unchecked.
                this.DevicesWithSelectedSoftware?.Clear();
                this._rightDevicesChecked = false;
            }

            this.NotifyOfPropertyChange(() => this.RightDevicesChecked);
        }

        #endregion
    }
}
