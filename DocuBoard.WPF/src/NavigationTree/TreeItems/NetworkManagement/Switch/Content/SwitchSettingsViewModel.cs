/*
 * A view model for editing one switch: its name, management IP, MAC address, port count, customer
 * assignment, and for each port a connected device and VLANs. Initialize must run before
 * activation, because OnActivateAsync and LoadData read the model and lists it stores. On
 * activation, LoadData fetches the full switch, devices and customers, and builds Devices,
 * VLanComboBoxItems and Customers. The ports of an existing switch are then pointed at those
 * shared instances. Saving goes from SaveSwitchCommand through TriggerSaveSwitch to SaveSwitch,
 * and a PortCount change on the current model grows or shrinks its port list in the background.
 */
#nullable enable
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.NetworkManagement.Switch.Content
{
	/// <summary>
	/// A Caliburn.Micro Screen, so loading starts from the screen's activation rather than from the
	/// constructor.
	/// </summary>
	public class SwitchSettingsViewModel : Caliburn.Micro.Screen
	{
		private readonly DocuBoard.Contracts.NetworkManagement.IAssetManagementNetworkService _networkService;

		private readonly Zenvirix.MVVM.Util.Interfaces.IMessageManager _messageManager;

		/// <summary>
		/// The model being edited. It is only assigned through Switch, which keeps the
		/// PropertyChanged subscription on the current instance.
		/// </summary>
		private SwitchModel _switch;

		/// <summary>
		/// The model given to Initialize. LoadData keeps reading its I3D, customer and site even
		/// after Switch has been replaced by a model built from the loaded DTO.
		/// </summary>
		private SwitchModel _initialSwitch;

		/// <summary>
		/// The same list object the caller passed to Initialize. SaveSwitch removes and re-adds
		/// entries here, so the caller's list changes too.
		/// </summary>
		private List<TaldaLia.Bradefen.WebServices.Entities.Monitoring.Network.DTOs.AssetManagementSwitchDTO> _switches;

		private Caliburn.Micro.BindableCollection<SwitchPortDeviceModel> _devices;

		private List<TaldaLia.Bradefen.WebServices.Entities.Monitoring.Network.DTOs.AssetManagementNetworkDeviceDTO> _networkDevices;

		/// <summary>
		/// Acts as a cache: LoadData only requests these devices while the list is empty, so a
		/// later activation reuses the first results.
		/// </summary>
		private List<Bradefen.Data.WebServices.Monitoring.AssetManagementDeviceDTO> _windowsDevices;

		/// <summary>
		/// Cached like _windowsDevices and filtered to the switch's customer, and to its site when
		/// one is set.
		/// </summary>
		private List<Bradefen.Data.WebServices.Monitoring.AssetManagementSNMPDetailDTO> _snmpDevices;

		private List<TaldaLia.Bradefen.WebServices.Entities.Monitoring.Network.DTOs.AssetManagementVLanDTO> _vLans;

		private Caliburn.Micro.BindableCollection<TaldaLia.Bradefen.WebServices.Entities.Monitoring.Network.DTOs.AssetManagementVLanDTO> _vLanComboBoxItems;

		private string _waitContent;

		private bool _isLoading;

		private bool _showAllCustomer;

		private Caliburn.Micro.BindableCollection<DocuBoard.WPF.Views.NavigationTree.TreeItems.NetworkManagement.VLan.Content.CustomerModel> _customers;

		/// <summary>
		/// I3Ds of customers that have asset management entries. When ShowAllCustomer is false,
		/// CreateCustomerList keeps only these customers.
		/// </summary>
		private List<int> _inventoriedCustomerI3Ds;

		/// <summary>
		/// Cached result of the paged account search. It is fetched once while empty and is the
		/// source of Customers.
		/// </summary>
		private List<Bradefen.Data.WebServices.Accounts.AccountSearchItemDTO> _allActiveCustomers;

		/// <summary>
		/// The switch loaded with all its information by LoadData, or null when the request failed
		/// or returned nothing.
		/// </summary>
		private TaldaLia.Bradefen.WebServices.Entities.Monitoring.Network.DTOs.AssetManagementSwitchDTO? _fullSwitch;

		/// <summary>
		/// The tree node this editor belongs to. It is used for the reload after saving and to add
		/// the custom category child.
		/// </summary>
		private SwitchTreeItemViewModel _treeItem;

		private bool _reloadTreeAfterSave;

		/// <summary>
		/// The setter detaches the handler from the old model before Set and attaches it to the new
		/// one after. Otherwise a replaced model would still trigger header updates and port
		/// resizing.
		/// </summary>
		public SwitchModel Switch
		{
			get
			{
				return this._switch;
			}
			set
			{
				if (this._switch != null)
				{
					this._switch.PropertyChanged -= new PropertyChangedEventHandler(this.SwitchOnPropertyChanged);
				}
				this.Set<SwitchModel>(ref this._switch, value, "Switch");
				if (this._switch != null)
				{
					this._switch.PropertyChanged += new PropertyChangedEventHandler(this.SwitchOnPropertyChanged);
				}
			}
		}

		/// <summary>
		/// Header is computed from Name, PortCount and MacAddress, so a change to any of them must
		/// raise Header's notification. A PortCount change also starts the port resize without
		/// awaiting it, so the event handler returns at once.
		/// </summary>
		private void SwitchOnPropertyChanged(object? sender, PropertyChangedEventArgs e)
		{
			string? propertyName = e.PropertyName;
			if (propertyName == "Name" || propertyName == "PortCount" || propertyName == "MacAddress")
			{
				this.NotifyOfPropertyChange((System.Linq.Expressions.Expression<Func<string?>>)(() => this.Header));
			}
			string? propertyName2 = e.PropertyName;
			if (propertyName2 == "PortCount")
			{
				Microsoft.VisualStudio.Threading.TplExtensions.Forget(this.TriggerAdjustPort());
			}
		}

		/// <summary>
		/// When Switch is null, each argument is null, and string.Format renders null arguments as
		/// empty text.
		/// </summary>
		public string? Header => string.Format(Resources.LocalizedStrings.SwitchSettingsViewModel_Header_Switch___0____1______2_, this.Switch?.Name, this.Switch?.PortCount, this.Switch?.MacAddress);

		public Caliburn.Micro.BindableCollection<SwitchPortDeviceModel> Devices
		{
			get
			{
				return this._devices;
			}
			set
			{
				this.Set<Caliburn.Micro.BindableCollection<SwitchPortDeviceModel>>(ref this._devices, value, "Devices");
			}
		}

		public Caliburn.Micro.BindableCollection<TaldaLia.Bradefen.WebServices.Entities.Monitoring.Network.DTOs.AssetManagementVLanDTO> VLanComboBoxItems
		{
			get
			{
				return this._vLanComboBoxItems;
			}
			set
			{
				this.Set<Caliburn.Micro.BindableCollection<TaldaLia.Bradefen.WebServices.Entities.Monitoring.Network.DTOs.AssetManagementVLanDTO>>(ref this._vLanComboBoxItems, value, "VLanComboBoxItems");
			}
		}

		public string? WaitContent
		{
			get
			{
				return this._waitContent;
			}
			set
			{
				this.Set<string>(ref this._waitContent, value, "WaitContent");
			}
		}

		public bool IsLoading
		{
			get
			{
				return this._isLoading;
			}
			set
			{
				this.Set<bool>(ref this._isLoading, value, "IsLoading");
			}
		}

		public bool ShowAllCustomer
		{
			get
			{
				return this._showAllCustomer;
			}
			set
			{
				this.Set<bool>(ref this._showAllCustomer, value, "ShowAllCustomer");
			}
		}

		public Caliburn.Micro.BindableCollection<DocuBoard.WPF.Views.NavigationTree.TreeItems.NetworkManagement.VLan.Content.CustomerModel> Customers
		{
			get
			{
				return this._customers;
			}
			set
			{
				this.Set<Caliburn.Micro.BindableCollection<DocuBoard.WPF.Views.NavigationTree.TreeItems.NetworkManagement.VLan.Content.CustomerModel>>(ref this._customers, value, "Customers");
			}
		}

		public bool ReloadTreeAfterSave
		{
			get
			{
				return this._reloadTreeAfterSave;
			}
			set
			{
				this.Set<bool>(ref this._reloadTreeAfterSave, value, "ReloadTreeAfterSave");
			}
		}

		/// <summary>
		/// Set once in the constructor through InitiateCommands.
		/// </summary>
		public System.Windows.Input.ICommand ?SaveSwitchCommand { get; set; }

		/// <summary>
		/// Services come from the IoC container. The lists start empty so the Any() checks in
		/// LoadData see empty caches and fetch on the first activation. The collections exist
		/// before InitiateCommands creates the save command.
		/// </summary>
		public SwitchSettingsViewModel()
		{
			this._networkService = Caliburn.Micro.IoC.Get<DocuBoard.Contracts.NetworkManagement.IAssetManagementNetworkService>();
			this._messageManager = Caliburn.Micro.IoC.Get<Zenvirix.MVVM.Util.Interfaces.IMessageManager>();
			this._switches = new List<TaldaLia.Bradefen.WebServices.Entities.Monitoring.Network.DTOs.AssetManagementSwitchDTO>();
			this._networkDevices = new List<TaldaLia.Bradefen.WebServices.Entities.Monitoring.Network.DTOs.AssetManagementNetworkDeviceDTO>();
			this._windowsDevices = new List<Bradefen.Data.WebServices.Monitoring.AssetManagementDeviceDTO>();
			this._snmpDevices = new List<Bradefen.Data.WebServices.Monitoring.AssetManagementSNMPDetailDTO>();
			this._vLans = new List<TaldaLia.Bradefen.WebServices.Entities.Monitoring.Network.DTOs.AssetManagementVLanDTO>();
			this._inventoriedCustomerI3Ds = new List<int>();
			this._allActiveCustomers = new List<Bradefen.Data.WebServices.Accounts.AccountSearchItemDTO>();
			this.Customers = new Caliburn.Micro.BindableCollection<DocuBoard.WPF.Views.NavigationTree.TreeItems.NetworkManagement.VLan.Content.CustomerModel>();
			this.Devices = new Caliburn.Micro.BindableCollection<SwitchPortDeviceModel>();
			this.VLanComboBoxItems = new Caliburn.Micro.BindableCollection<TaldaLia.Bradefen.WebServices.Entities.Monitoring.Network.DTOs.AssetManagementVLanDTO>();
			this.InitiateCommands();
		}

		/// <summary>
		/// Only stores references and returns this for chaining. Nothing is loaded until the screen
		/// is activated.
		/// </summary>
		public SwitchSettingsViewModel Initialize(SwitchModel switchModel, List<TaldaLia.Bradefen.WebServices.Entities.Monitoring.Network.DTOs.AssetManagementSwitchDTO> switches, List<TaldaLia.Bradefen.WebServices.Entities.Monitoring.Network.DTOs.AssetManagementNetworkDeviceDTO> networkDevices, List<TaldaLia.Bradefen.WebServices.Entities.Monitoring.Network.DTOs.AssetManagementVLanDTO> vLans, SwitchTreeItemViewModel switchTreeItemViewModel)
		{
			this._initialSwitch = switchModel;
			this._switches = switches;
			this._networkDevices = networkDevices;
			this._vLans = vLans;
			this._treeItem = switchTreeItemViewModel;
			return this;
		}

		private void InitiateCommands()
		{
			// CanSave is the command's can-execute check, so saving is blocked until the required
			// switch fields are filled.
			this.SaveSwitchCommand = new DevExpress.Mvvm.AsyncCommand(this.TriggerSaveSwitch, this.CanSave);
		}

		/// <summary>
		/// Shows the loading state for the whole method. Switch is set to the initial model first,
		/// so the header and the PortCount handler work while the data loads.
		/// </summary>
		protected override async System.Threading.Tasks.Task OnActivateAsync(CancellationToken token)
		{
			this.IsLoading = true;
			this.Switch = this._initialSwitch;
			// An I3D above zero marks a switch that already exists. Only that path replaces Switch
			// and rebinds the ports. A new switch with I3D 0 just gets the lookup lists built.
			if (this._initialSwitch.I3D > 0)
			{
				// Loading and the rotating wait text run together, so the overlay lasts at least
				// as long as the text sequence: up to three 500 ms steps when both alternates are
				// non-blank.
				await System.Threading.Tasks.Task.WhenAll(new System.Threading.Tasks.Task[] { this.LoadData(), this.SetLoadingText(Resources.LocalizedStrings.SwitchSettingsViewModel_OnActivateAsync_Lade_Daten, Resources.LocalizedStrings.SwitchSettingsViewModel_OnActivateAsync_Generiere_Daten____, Resources.LocalizedStrings.SwitchSettingsViewModel_OnActivateAsync_Generiere_Daten_für_Ports____) });
				this.NotifyOfPropertyChange((System.Linq.Expressions.Expression<Func<TaldaLia.Bradefen.WebServices.Entities.Monitoring.Network.DTOs.AssetManagementSwitchDTO?>>)(() => this._fullSwitch));
				// Switch is replaced by a model built from the fully loaded DTO, so the setter
				// moves the handler to it. _fullSwitch is null when the request failed or found no
				// switch; editing then goes on with the model passed in.
				if (this._fullSwitch != null)
					this.Switch = new SwitchModel(this._fullSwitch);
				// The ports' devices and VLANs come from the DTO as separate objects. Each is
				// replaced by the instance in Devices or VLanComboBoxItems with the same I3D (and,
				// for devices, the same kind). If none matches, FirstOrDefault leaves the value
				// null.
				foreach (SwitchPortModel port in this.Switch.Ports)
				{
					if (port.Device != null)
					{
						port.Device = this.Devices.FirstOrDefault((SwitchPortDeviceModel x) => x.DeviceKind == port.Device.DeviceKind && x.I3D == port.Device.I3D);
					}
					// A trunk port only maps its PortBasedVLan, then continue skips the VLan list
					// and hybrid handling.
					if (port.Type == TaldaLia.Bradefen.WebServices.Entities.Monitoring.Network.Enumerations.SwitchPortSettings.Trunk)
					{
						if (port.PortBasedVLan != null)
						{
							port.PortBasedVLan = this.VLanComboBoxItems.FirstOrDefault((TaldaLia.Bradefen.WebServices.Entities.Monitoring.Network.DTOs.AssetManagementVLanDTO x) => x.I3D == port.PortBasedVLan.I3D);
						}
						continue;
					}
					// The I3Ds are copied before Clear, because clearing first would lose them.
					// The refilled list follows VLanComboBoxItems' name order and drops any I3D
					// not found there. Example: a port holding I3Ds 7 and 3 gets back the entries
					// for 3 and 7, ordered by name.
					if (port.VLans.Any())
					{
						List<int> vLanI3Ds = new List<int>();
						vLanI3Ds.AddRange(Enumerable.Cast<TaldaLia.Bradefen.WebServices.Entities.Monitoring.Network.DTOs.AssetManagementVLanDTO>(port.VLans).Select((TaldaLia.Bradefen.WebServices.Entities.Monitoring.Network.DTOs.AssetManagementVLanDTO x) => x.I3D));
						port.VLans.Clear();
						port.VLans.AddRange(this.VLanComboBoxItems.Where((TaldaLia.Bradefen.WebServices.Entities.Monitoring.Network.DTOs.AssetManagementVLanDTO x) => vLanI3Ds.Contains(x.I3D)));
					}
					// A hybrid port also maps HybridModeVlan, in addition to its VLan list.
					if (port.Type == TaldaLia.Bradefen.WebServices.Entities.Monitoring.Network.Enumerations.SwitchPortSettings.Hybrid && port.HybridModeVlan != null)
					{
						port.HybridModeVlan = this.VLanComboBoxItems.FirstOrDefault((TaldaLia.Bradefen.WebServices.Entities.Monitoring.Network.DTOs.AssetManagementVLanDTO x) => x.I3D == port.HybridModeVlan.I3D);
					}
				}
			}
			else
			{
				await System.Threading.Tasks.Task.WhenAll(new System.Threading.Tasks.Task[] { this.LoadData(), this.SetLoadingText(Resources.LocalizedStrings.SwitchSettingsViewModel_OnActivateAsync_Lade_Daten, Resources.LocalizedStrings.SwitchSettingsViewModel_OnActivateAsync_Generiere_Daten____, Resources.LocalizedStrings.SwitchSettingsViewModel_OnActivateAsync_Generiere_Daten_für_Ports____) });
				this.NotifyOfPropertyChange((System.Linq.Expressions.Expression<Func<TaldaLia.Bradefen.WebServices.Entities.Monitoring.Network.DTOs.AssetManagementSwitchDTO?>>)(() => this._fullSwitch));
			}
			// Reached on both paths, so the loading state is cleared whether or not the switch was
			// replaced.
			this.IsLoading = false;
		}

		/// <summary>
		/// The switch request is started without being awaited. It runs while the two customer
		/// searches are awaited one after another, and the device requests join it in tasks only
		/// when their caches are empty.
		/// </summary>
		private async System.Threading.Tasks.Task LoadData()
		{
			List<System.Threading.Tasks.Task> tasks = new List<System.Threading.Tasks.Task>();
			System.Threading.Tasks.Task<DocuBoard.Common.Helper.Result<List<Bradefen.Data.WebServices.Monitoring.AssetManagementDeviceDTO>>>? windowsDevicesGetTask = null;
			System.Threading.Tasks.Task<DocuBoard.Common.Helper.Result<List<Bradefen.Data.WebServices.Monitoring.AssetManagementSNMPDetailDTO>>>? snmpDevicesGetTask = null;
			// Asks for the single I3D of the initial model with all information. For a new switch
			// this is I3D 0, whose result the else branch of OnActivateAsync does not use.
			System.Threading.Tasks.Task<DocuBoard.Common.Helper.Result<List<TaldaLia.Bradefen.WebServices.Entities.Monitoring.Network.DTOs.AssetManagementSwitchDTO>>> switchGetTask = this._networkService.GetSwitchesByFilter(new TaldaLia.Bradefen.WebServices.Entities.Monitoring.Network.Filter.AssetManagementSwitchFilter
			{
				I3Ds = this._initialSwitch.I3D.ObjectToList(),
				LoadAllInformation = true,
			});
			tasks.Add(switchGetTask);
			// Fetched only while the cache is empty, so later activations skip this call.
			if (!this._inventoriedCustomerI3Ds.Any())
			{
				this._inventoriedCustomerI3Ds = (from x in (await Caliburn.Micro.IoC.Get<DocuBoard.Contracts.Bradefen.ICustomerService>().SearchCustomersWithAssetManagementEntrys()).Data
												 select x.I3D).ToList();
			}
			if (!this._allActiveCustomers.Any())
			{
				// Page 1 with int.MaxValue entries per page returns every active customer account
				// in one response.
				List<Bradefen.Data.WebServices.Accounts.AccountSearchItemDTO> allActiveCustomers = ((await Caliburn.Micro.IoC.Get<DocuBoard.Contracts.Bradefen.ICustomerService>().SearchAccountsThroughPaging(new Bradefen.Host.RestRequests.SearchAccountsThroughPagingRequest
				{
					Filter = new Bradefen.Interfaces.Accounts.AccountSearchFilter
					{
						IsActive = true,
						AccountType = Bradefen.Interfaces.Accounts.AccountType.Customer,
					},
					Page = 1,
					EntriesPerPage = int.MaxValue,
				})).Data!.Result).ToList();
				this._allActiveCustomers = allActiveCustomers;
			}
			if (!this._windowsDevices.Any())
			{
				// Filtered by customer on the service side. Site filtering happens after the
				// results arrive.
				windowsDevicesGetTask = Caliburn.Micro.IoC.Get<DocuBoard.Contracts.Bradefen.IAssetManagementServerService>().GetAllActiveAssetManagementDevicesFromCustomer(new Bradefen.Data.WebServices.Monitoring.Helper.AssetManagementDeviceShortFilter
				{
					CustomerI3D = this._initialSwitch.CustomerI3D,
				});
				tasks.Add(windowsDevicesGetTask);
			}
			if (!this._snmpDevices.Any())
			{
				// Sent without a customer filter. The loop below keeps only the switch's customer
				// and site.
				snmpDevicesGetTask = Caliburn.Micro.IoC.Get<DocuBoard.Contracts.Bradefen.IAssetManagementSnmpService>().GetAllAssetManagementSnmpDetailByFilter(new TaldaLia.Bradefen.WebServices.RestRequests.GetAllAssetManagementSNMPDetailByCustomerRequest());
				tasks.Add(snmpDevicesGetTask);
			}
			// switchGetTask is always added, so tasks is never empty and this block always runs.
			if (tasks.Any())
			{
				await System.Threading.Tasks.Task.WhenAll(tasks);
				// Reads Data only when the request did not fail, like the device results below.
				this._fullSwitch = switchGetTask.Result.IsError ? null : switchGetTask.Result.Data?.FirstOrDefault();
				// Without a site on the switch, every device of the customer is kept. With one,
				// only devices of that site are kept. Example: site 12 keeps devices whose
				// CustomerSiteI3D is 12.
				if (windowsDevicesGetTask != null && !windowsDevicesGetTask.Result.IsError)
				{
					using List<Bradefen.Data.WebServices.Monitoring.AssetManagementDeviceDTO>.Enumerator enumerator = windowsDevicesGetTask.Result.Data.ToList().GetEnumerator();
					while (enumerator.MoveNext())
					{
						Bradefen.Data.WebServices.Monitoring.AssetManagementDeviceDTO device = enumerator.Current;
						if (!this._initialSwitch.CustomerSiteI3D.HasValue)
						{
							this._windowsDevices.Add(device);
						}
						else if (device.CustomerSiteI3D == this._initialSwitch.CustomerSiteI3D)
						{
							this._windowsDevices.Add(device);
						}
					}
				}
				if (snmpDevicesGetTask != null && !snmpDevicesGetTask.Result.IsError)
				{
					// The customer must match in both cases, and the site must match as well when
					// the switch has one.
					foreach (Bradefen.Data.WebServices.Monitoring.AssetManagementSNMPDetailDTO snmpDevice in snmpDevicesGetTask.Result.Data.ToList())
					{
						if (!this._initialSwitch.CustomerSiteI3D.HasValue)
						{
							if (snmpDevice.CustomerI3D == this._initialSwitch.CustomerI3D)
							{
								this._snmpDevices.Add(snmpDevice);
							}
						} else if (snmpDevice.CustomerI3D == this._initialSwitch.CustomerI3D && snmpDevice.CustomerSiteI3D == this._initialSwitch.CustomerSiteI3D)
						{
							this._snmpDevices.Add(snmpDevice);
						}
					}
				}
			}
			// The three builders run even when some requests failed, using whatever the caches
			// hold.
			this.CreateDevicesList();
			this.CreateVlanComboboxItems();
			this.CreateCustomerData();
		}

		/// <summary>
		/// Rebuilds Customers from scratch, so running it again does not duplicate entries. With no
		/// accounts loaded, the list stays empty.
		/// </summary>
		private void CreateCustomerData()
		{
			this.Customers.Clear();
			if (!this._allActiveCustomers.Any())
			{
				return;
			}
			List<DocuBoard.WPF.Views.NavigationTree.TreeItems.NetworkManagement.VLan.Content.CustomerModel> customers = new List<DocuBoard.WPF.Views.NavigationTree.TreeItems.NetworkManagement.VLan.Content.CustomerModel>();
			foreach (Bradefen.Data.WebServices.Accounts.AccountSearchItemDTO account in this._allActiveCustomers)
			{
				// Accounts without a CustomerNumber are skipped, so they can never be picked.
				if (account.CustomerNumber.HasValue)
				{
					customers.Add(new DocuBoard.WPF.Views.NavigationTree.TreeItems.NetworkManagement.VLan.Content.CustomerModel(account.CustomerNumber.Value, account.AccountName));
				}
			}
			this.CreateCustomerList(customers);
			// A null assignment becomes 0 for the lookup. A match writes the same value back. When
			// there is no match, the switch keeps its assignment even though Customers has no
			// entry for it.
			int customerAssignmentI3D = this.Switch.CustomerAssignmentI3D ?? 0;
			DocuBoard.WPF.Views.NavigationTree.TreeItems.NetworkManagement.VLan.Content.CustomerModel? assignedCustomer = this.Customers.FirstOrDefault((DocuBoard.WPF.Views.NavigationTree.TreeItems.NetworkManagement.VLan.Content.CustomerModel x) => x.CustomerI3D == customerAssignmentI3D);
			if (assignedCustomer != null)
			{
				this.Switch.CustomerAssignmentI3D = assignedCustomer.CustomerI3D;
			}
		}

		/// <summary>
		/// Both branches sort by CustomerName. Changing ShowAllCustomer alone does not rebuild the
		/// list here; the filter takes effect the next time CreateCustomerData runs.
		/// </summary>
		private void CreateCustomerList(List<DocuBoard.WPF.Views.NavigationTree.TreeItems.NetworkManagement.VLan.Content.CustomerModel> customers)
		{
			if (this.ShowAllCustomer)
			{
				this.Customers.AddRange(from x in customers
										orderby x.CustomerName
										select x);
			}
			else
			{
				this.Customers.AddRange(from x in customers
										where this._inventoriedCustomerI3Ds.Contains(x.CustomerI3D)
										orderby x.CustomerName
										select x);
			}
		}

		/// <summary>
		/// Shows each message for 500 ms. A blank first alternate ends the sequence, and the second
		/// alternate is only shown after a non-blank first one. Example: TriggerSaveSwitch passes
		/// two empty strings, so it waits 500 ms.
		/// </summary>
		private async System.Threading.Tasks.Task SetLoadingText(string loadingMessage, string? alternationOne, string? alternationTwo)
		{
			this.WaitContent = loadingMessage;
			await System.Threading.Tasks.Task.Delay(500);
			if (!string.IsNullOrWhiteSpace(alternationOne))
			{
				this.WaitContent = alternationOne;
				await System.Threading.Tasks.Task.Delay(500);
				if (!string.IsNullOrWhiteSpace(alternationTwo))
				{
					this.WaitContent = alternationTwo;
					await System.Threading.Tasks.Task.Delay(500);
				}
			}
		}

		/// <summary>
		/// Merges four sources into one list kept sorted by DeviceName through AddSorted. Each
		/// source gets its own kind value, so lookups elsewhere match on both kind and I3D.
		/// </summary>
		private void CreateDevicesList()
		{
			this.Devices.Clear();
			foreach (Bradefen.Data.WebServices.Monitoring.AssetManagementDeviceDTO device in this._windowsDevices)
			{
				SwitchPortDeviceModel windowsDevice = new SwitchPortDeviceModel(device.I3D, device.ShortName, Bradefen.Interfaces.BradefenObjectKindNumeric.AssetManagementServer);
				this.Devices.AddSorted(windowsDevice, (SwitchPortDeviceModel x) => x.DeviceName);
			}
			foreach (Bradefen.Data.WebServices.Monitoring.AssetManagementSNMPDetailDTO snmpDevice in this._snmpDevices)
			{
				SwitchPortDeviceModel snmpWindowsDevice = new SwitchPortDeviceModel(snmpDevice.I3D, snmpDevice.DeviceName, (Bradefen.Interfaces.BradefenObjectKindNumeric)7600000);
				this.Devices.AddSorted(snmpWindowsDevice, (SwitchPortDeviceModel x) => x.DeviceName);
			}
			foreach (TaldaLia.Bradefen.WebServices.Entities.Monitoring.Network.DTOs.AssetManagementSwitchDTO switch_ in this._switches)
			{
				SwitchPortDeviceModel switchDevice = new SwitchPortDeviceModel(switch_.I3D, switch_.Name, (Bradefen.Interfaces.BradefenObjectKindNumeric)7600112);
				this.Devices.AddSorted(switchDevice, (SwitchPortDeviceModel x) => x.DeviceName);
			}
			foreach (TaldaLia.Bradefen.WebServices.Entities.Monitoring.Network.DTOs.AssetManagementNetworkDeviceDTO networkDevice in this._networkDevices)
			{
				// 7600111 is the kind that SaveSwitch checks when it removes a port's network
				// device from _networkDevices.
				SwitchPortDeviceModel networkDeviceModel = new SwitchPortDeviceModel(networkDevice.I3D, networkDevice.Name, (Bradefen.Interfaces.BradefenObjectKindNumeric)7600111);
				this.Devices.AddSorted(networkDeviceModel, (SwitchPortDeviceModel x) => x.DeviceName);
			}
		}

		/// <summary>
		/// Rebuilt in name order. That is also the order port VLan lists get when they are
		/// remapped.
		/// </summary>
		private void CreateVlanComboboxItems()
		{
			this.VLanComboBoxItems.Clear();
			this.VLanComboBoxItems.AddRange(from x in this._vLans
											orderby x.Name
											select x);
		}

		/// <summary>
		/// Saving requires a name, a management IP, a MAC address that are not blank, and at least
		/// one port. Example: PortCount 0 disables the command.
		/// </summary>
		private bool CanSave()
		{
			return this.Switch != null && !string.IsNullOrWhiteSpace(this.Switch.Name) && !string.IsNullOrWhiteSpace(this.Switch.ManagementIP) && this.Switch.PortCount > 0 && !string.IsNullOrWhiteSpace(this.Switch.MacAddress);
		}

		/// <summary>
		/// The save and a single 500 ms wait text run together. The tree is reloaded only when
		/// ReloadTreeAfterSave is set, and only after the save has finished.
		/// </summary>
		public async System.Threading.Tasks.Task TriggerSaveSwitch()
		{
			this.IsLoading = true;
			await System.Threading.Tasks.Task.WhenAll(new System.Threading.Tasks.Task[] { this.SaveSwitch(), this.SetLoadingText(Resources.LocalizedStrings.SwitchSettingsViewModel_SaveSwitch_Speichere_Switch____, string.Empty, string.Empty) });
			if (this.ReloadTreeAfterSave)
			{
				await this._treeItem.ReloadTree();
			}
			this.IsLoading = false;
		}

		/// <summary>
		/// For an existing switch, its old entry is removed from _switches first. The saved DTO is
		/// then added back, so the list holds one entry per switch.
		/// </summary>
		public async System.Threading.Tasks.Task SaveSwitch()
		{
			if (this.Switch.I3D > 0)
			{
				this._switches.Remove(this._switches.FirstOrDefault((TaldaLia.Bradefen.WebServices.Entities.Monitoring.Network.DTOs.AssetManagementSwitchDTO x) => x.I3D == this.Switch.I3D));
			}
			foreach (SwitchPortModel port in this.Switch.Ports)
			{
				// A network device attached to a port is taken out of _networkDevices. The saved
				// ports' NetworkDevice objects are added back after a successful save.
				if (port.Device != null && port.Device.DeviceKind == (Bradefen.Interfaces.BradefenObjectKindNumeric)7600111 && this._networkDevices.FirstOrDefault((TaldaLia.Bradefen.WebServices.Entities.Monitoring.Network.DTOs.AssetManagementNetworkDeviceDTO x) => x.I3D == port.Device.I3D) != null)
				{
					this._networkDevices.Remove(this._networkDevices.FirstOrDefault((TaldaLia.Bradefen.WebServices.Entities.Monitoring.Network.DTOs.AssetManagementNetworkDeviceDTO x) => x.I3D == port.Device.I3D));
				}
			}
			DocuBoard.Common.Helper.Result<List<TaldaLia.Bradefen.WebServices.Entities.Monitoring.Network.DTOs.AssetManagementSwitchDTO>> saveResult = await this._networkService.SaveOrUpdateSwitchesByFilter(this.Switch.ToDto().ObjectToList());
			// On error, the message shows the switch name, a line break and the service message,
			// and the lists are left as changed above.
			if (saveResult.IsError)
			{
				this._messageManager.ShowError(string.Format(Resources.LocalizedStrings.SwitchSettingsViewModel_SaveSwitch_Beim_Speichern_des_Switches__2__ist_folgender_Fehler_aufgetreten__0__1_, Environment.NewLine, saveResult.Message, this.Switch.Name));
				this.IsLoading = false;
			}
			else
			{
				this._switches.AddRange(saveResult.Data);
				foreach (TaldaLia.Bradefen.WebServices.Entities.Monitoring.Network.DTOs.AssetManagementSwitchPortDTO nieww in saveResult.Data.FirstOrDefault()!.Ports)
				{
					if (nieww.NetworkDevice != null)
					{
						this._networkDevices.Add(nieww.NetworkDevice);
					}
				}
				// UpdateFromDto runs first, so the port rebinding and the tree child below use the
				// saved values. The assignment becomes null when the saved customer is not in
				// Customers, for example when it is hidden by the inventoried filter.
				this.Switch.UpdateFromDto(saveResult.Data.FirstOrDefault());
				this.Switch.CustomerAssignmentI3D = this.Customers.FirstOrDefault((DocuBoard.WPF.Views.NavigationTree.TreeItems.NetworkManagement.VLan.Content.CustomerModel x) => x.CustomerI3D == saveResult.Data.FirstOrDefault()!.CustomerAssignmentI3D)?.CustomerI3D;
				using IEnumerator<SwitchPortModel> enumerator = this.Switch.Ports.GetEnumerator();
				while (enumerator.MoveNext())
				{
					SwitchPortModel port = enumerator.Current;
					if (port.Device != null)
					{
						port.Device = this.Devices.FirstOrDefault((SwitchPortDeviceModel x) => x.DeviceKind == port.Device.DeviceKind && x.I3D == port.Device.I3D);
					}
					if (port.Type == TaldaLia.Bradefen.WebServices.Entities.Monitoring.Network.Enumerations.SwitchPortSettings.Trunk)
					{
						if (port.PortBasedVLan != null)
						{
							port.PortBasedVLan = this.VLanComboBoxItems.FirstOrDefault((TaldaLia.Bradefen.WebServices.Entities.Monitoring.Network.DTOs.AssetManagementVLanDTO x) => x.I3D == port.PortBasedVLan.I3D);
						}
						continue;
					}
					if (port.VLans.EmptyIfNull().Any())
					{
						List<int> vLanI3Ds = new List<int>();
						vLanI3Ds.AddRange(Enumerable.Cast<TaldaLia.Bradefen.WebServices.Entities.Monitoring.Network.DTOs.AssetManagementVLanDTO>(port.VLans).Select((TaldaLia.Bradefen.WebServices.Entities.Monitoring.Network.DTOs.AssetManagementVLanDTO x) => x.I3D));
						port.VLans.Clear();
						port.VLans.AddRange(this.VLanComboBoxItems.Where((TaldaLia.Bradefen.WebServices.Entities.Monitoring.Network.DTOs.AssetManagementVLanDTO x) => vLanI3Ds.Contains(x.I3D)));
					}
					if (port.Type == TaldaLia.Bradefen.WebServices.Entities.Monitoring.Network.Enumerations.SwitchPortSettings.Hybrid && port.HybridModeVlan != null)
					{
						port.HybridModeVlan = this.VLanComboBoxItems.FirstOrDefault((TaldaLia.Bradefen.WebServices.Entities.Monitoring.Network.DTOs.AssetManagementVLanDTO x) => x.I3D == port.HybridModeVlan.I3D);
					}
				}
				// A tree item with no children gets a custom category child for this switch, using
				// its current I3D and customer. A node that already has children gets none added.
				if (!this._treeItem.Children.Any())
				{
					this._treeItem.Children.Add(Caliburn.Micro.IoC.Get<DocuBoard.WPF.Views.NavigationTree.TreeItems.CustomCategory.CustomCategoryColumnTreeItemViewModel>().Initialize(this.Switch.I3D, Bradefen.Interfaces.CustomCategory.AssetManagementCustomCategoryObjectKind.Switch, this.Switch.CustomerI3D));
				}
				// Shown only on success, after the model and lists are updated.
				this._messageManager.Show(string.Format(Resources.LocalizedStrings.SwitchSettingsViewModel_SaveSwitch_Das_Switch__0__wurde_erfolgreich_gespeichert, this.Switch.Name), Resources.LocalizedStrings.SwitchSettingsViewModel_SaveSwitch_Speichern_erfolgreich_, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Asterisk);
			}
		}

		/// <summary>
		/// AdjustPortsList runs through Task.Run next to a two-step wait text, so the overlay lasts
		/// about one second or longer if the resize takes more time.
		/// </summary>
		private async System.Threading.Tasks.Task TriggerAdjustPort()
		{
			this.IsLoading = true;
			await System.Threading.Tasks.Task.WhenAll(new System.Threading.Tasks.Task[]
			{
				System.Threading.Tasks.Task.Run(delegate
				{
					this.AdjustPortsList();
				}),
				this.SetLoadingText(Resources.LocalizedStrings.SwitchSettingsViewModel_TriggerAdjustPort_Gerneriere_Ports, Resources.LocalizedStrings.SwitchSettingsViewModel_TriggerAdjustPort_Bearbeite_Liste_der_Ports____, string.Empty)
			});
			this.IsLoading = false;
		}

		/// <summary>
		/// A PortCount of 0 returns early and leaves any existing ports untouched. A missing
		/// collection is created first.
		/// </summary>
		private void AdjustPortsList()
		{
			if (this.Switch.PortCount == 0)
			{
				return;
			}
			if (this.Switch.Ports == null)
			{
				this.Switch.Ports = new Caliburn.Micro.BindableCollection<SwitchPortModel>();
			}
			if (this.Switch.Ports.Count <= this.Switch.PortCount)
			{
				// Growing appends ports numbered after the last one. Example: 8 ports and
				// PortCount 12 adds ports 9 to 12.
				int i = this.Switch.Ports.Count;
				while (i < this.Switch.PortCount)
				{
					this.Switch.Ports.Add(new SwitchPortModel(this.Switch.I3D, i + 1));
					i++;
				}
			}
			else if (this.Switch.Ports.Count > this.Switch.PortCount)
			{
				// Shrinking removes from the end, so the lower-numbered ports keep their settings.
				// Example: 12 ports and PortCount 8 removes ports 12 down to 9.
				int j = this.Switch.Ports.Count;
				while (j > this.Switch.PortCount)
				{
					this.Switch.Ports.RemoveAt(j - 1);
					j--;
				}
			}
		}
	}
}
