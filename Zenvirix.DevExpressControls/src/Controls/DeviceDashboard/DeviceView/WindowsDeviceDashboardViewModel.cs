/*
 * Shows one asset's details in a device dashboard and lets the user wake it over the network.
 * Initialize stores the device, converts its uptime to local time, picks an OS icon and sets up
 * the rack image state. It then runs all the loaders in parallel against the dashboard service;
 * each shows its own error box and fills bound properties. Activation pings the device to set
 * IsOnline, and only a change written through the IsOnline setter starts Wake-on-LAN. Deactivation
 * saves or deletes the rack images. Initialize must run before activation, because the ping and
 * every loader read Device.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net.NetworkInformation;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.MemoryArray;
using TaldaLia.Bradefen.WebServices.Entities.NMap;
using TaldaLia.Bradefen.WebServices.Entities.ServerRack;
using Bradefen.Data.WebServices.Administration.AssetManagement;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Monitoring.Helper;
using Bradefen.Interfaces.BL;
using DevExpress.Mvvm;
using DevExpress.Xpf.Core;
using Zenvirix.Controls.Extensions;
using Zenvirix.Controls.Helper;
using Zenvirix.Controls.Resources;
using Zenvirix.DevExpressControls.Controls.DeviceDashboard.Interfaces;
using Zenvirix.DevExpressControls.Controls.DeviceDashboard.Models;
using Zenvirix.MVVM.Util.Util.Extensions;
using Bradefen.Interfaces.Events;

namespace Zenvirix.DevExpressControls.Controls.DeviceDashboard.DeviceView
{
	public class WindowsDeviceDashboardViewModel : Screen
	{
		/// <summary>
		/// The single source for all loads, the Wake-on-LAN adapter lookup and the rack image save
		/// and delete calls.
		/// </summary>
		private readonly IDeviceDashboardService _assetManagementService;
		private AssetManagementDeviceTreeInformationDTO _device;
		private ObservableCollection<AssetManagementEventlogDTO> _eventlogList;
		private AssetManagementVideoControllerDTO _graphicCard;
		private ObservableCollection<WindowsDeviceDashboardHardDiskListItem> _hardDisks;
		private AssetManagementLogicalDeviceDTO _hardDrive;
		/// <summary>
		/// Internal code writes this field directly and then raises the notification itself, so
		/// ping results and failed wake attempts never go through the setter that starts a wake.
		/// </summary>
		private bool _isOnline;
		private bool _isTryingWakeOnLan;
		private AssetManagementMotherboardDTO _motherboard;
		private string _motherboardName;
		private AssetManagementOSDTO _os;
		private bool _pingIsRunning;
		private ObservableCollection<NetworkScanPortSummary> _portSummaries;
		private AssetManagementProcessorDTO _processor;
		private double _ramMemory;
		private string _ramText;
		private ServerRackDeviceImageDTO _serverRackDeviceImage;
		private ImageSource _serverRackItemImage;
		private ImageSource _serverRackItemImageRear;
		private int _serverRackSlotheight;
		private readonly WakeOnLanService _wakeOnLanService;
		private string _shortNote;
		private bool _isDeviceImageInfoVisible;
		private List<AssetManagementNetworkAdapterDTO> _networkAdapter;
		private string _privateIpAddresses;

		public WindowsDeviceDashboardViewModel(IDeviceDashboardService assetManagementService)
		{
			_assetManagementService = assetManagementService;
			_wakeOnLanService = new WakeOnLanService();

			InitializeCommands();
		}

		public ICommand WakeUpDeviceCommand { get; private set; }

		/// <summary>
		/// Each of these icon getters builds a new BitmapImage on every read.
		/// </summary>
		public BitmapImage SupRemoImage => new BitmapImage(ResourceLinks.SupRemoLogo);
		public BitmapImage RmmAgentImage => new BitmapImage(ResourceLinks.ZenviRix);
		public BitmapImage OSImage { get; set; }
		public BitmapImage MotherboardImage => new BitmapImage(ResourceLinks.Mainboard);
		public BitmapImage Arbeitsspeicher => new BitmapImage(ResourceLinks.Ram);
		public BitmapImage Domain => new BitmapImage(ResourceLinks.NetzwerkGesamt);
		public BitmapImage LastUser => new BitmapImage(ResourceLinks.Hardware);
		public BitmapImage Harddisk => new BitmapImage(ResourceLinks.Hdd);
		public BitmapImage Prozessor => new BitmapImage(ResourceLinks.Cpu);
		public BitmapImage CommentImage => new BitmapImage(ResourceLinks.Note);


		public bool IsTryingWakeOnLan
		{
			get => _isTryingWakeOnLan;
			set => Set(ref _isTryingWakeOnLan, value);
		}

		public bool PingIsRunning
		{
			get => _pingIsRunning;
			set => Set(ref _pingIsRunning, value);
		}

		public bool IsOnline
		{
			get => _isOnline;
			set
			{
				// Set returns true only when the value actually changes, so a change in either
				// direction starts a wake attempt. Writing the same value again does not.
				if (Set(ref _isOnline, value))
				{
					WakeUpDeviceCommand.Execute(null);
				}
			}
		}

		public string RamText
		{
			get => _ramText;
			set => Set(ref _ramText, value);
		}

		public string LastUserName
		{
			get
			{
				return Device?.UserName?.Split('\\').LastOrDefault();
			}
		}

		/// <summary>
		/// Reads Device.DeviceUptime, which Initialize has already converted to local time.
		/// </summary>
		public DateTime? Uptime { get => SetUptimeDevice(); }

		public double RamMemory
		{
			get => _ramMemory;
			set => Set(ref _ramMemory, value);
		}

		public string MotherboardName
		{
			get => _motherboardName;
			set => Set(ref _motherboardName, value);
		}

		public string ShortNote
		{
			get => _shortNote;
			set => Set(ref _shortNote, value);
		}

		/// <summary>
		/// The setter raises no change notification, so a binding sees the value only when it reads
		/// the property.
		/// </summary>
		public bool IsDeviceImageInfoVisible{
			get => _isDeviceImageInfoVisible;
			private set => _isDeviceImageInfoVisible = value;
		}

		public ObservableCollection<AssetManagementEventlogDTO> EventlogList
		{
			get => _eventlogList;
			set => Set(ref _eventlogList, value);
		}

		public ObservableCollection<WindowsDeviceDashboardHardDiskListItem> HardDisks
		{
			get => _hardDisks;
			set => Set(ref _hardDisks, value);
		}

		public AssetManagementOSDTO OS
		{
			get => _os;
			set => Set(ref _os, value);
		}

		public AssetManagementMotherboardDTO Motherboard
		{
			get => _motherboard;
			set => Set(ref _motherboard, value);
		}

		public AssetManagementVideoControllerDTO GraphicCard
		{
			get => _graphicCard;
			set => Set(ref _graphicCard, value);
		}

		public AssetManagementProcessorDTO Processor
		{
			get => _processor;
			set => Set(ref _processor, value);
		}

		public AssetManagementLogicalDeviceDTO HardDrive
		{
			get => _hardDrive;
			set => Set(ref _hardDrive, value);
		}

		public AssetManagementDeviceTreeInformationDTO Device
		{
			get => _device;
			set => Set(ref _device, value);
		}

		public ObservableCollection<NetworkScanPortSummary> PortSummaries
		{
			get => _portSummaries;
			set => Set(ref _portSummaries, value);
		}

		/// <summary>
		/// Raises no notification. Null means not loaded yet, which makes WakeUpDevice fetch the
		/// adapters before using them.
		/// </summary>
		public List<AssetManagementNetworkAdapterDTO> NetworkAdapter
		{
			get => _networkAdapter;
			set => _networkAdapter = value;
		}

		public ImageSource ServerRackItemImage
		{
			get { return _serverRackItemImage; }
			set { Set(ref _serverRackItemImage, value); }
		}
		public ImageSource ServerRackItemImageRear
		{
			get { return _serverRackItemImageRear; }
			set { Set(ref _serverRackItemImageRear, value); }
		}

		public int ServerRackItemSlotHeight
		{
			get { return _serverRackSlotheight; }
			set { Set(ref _serverRackSlotheight, value); }
		}

		public ServerRackDeviceImageDTO ServerRackDeviceImage
		{
			get { return _serverRackDeviceImage; }
			set { Set(ref _serverRackDeviceImage, value); }
		}

		public string PrivateIpAddresses
		{
			get { return _privateIpAddresses; }
			set { Set(ref _privateIpAddresses, value); }
		}

		private void InitializeCommands()
		{
			// DevExpress AsyncCommand runs WakeUpDevice as an awaited task each time the command
			// is executed.
			WakeUpDeviceCommand = new AsyncCommand(WakeUpDevice);
		}
		private async Task WakeUpDevice()
		{
			if (NetworkAdapter == null)
			{
				await LoadNetworkAdapter();
			}
			// The second check covers a failed load: LoadNetworkAdapter returns on error without
			// assigning, so the list stays null.
			if (NetworkAdapter == null)
			{
				// Resets the toggle through the field so the setter does not start another wake
				// attempt.
				_isOnline = false;
				NotifyOfPropertyChange(() => IsOnline);
				DXMessageBox.Show(LocalizedStrings.WindowsDeviceDashboardViewModel_WakeUpDevice_Es_konnten_keine_MAC_Adressen_zu_diesem_Gerät_ermittelt_werden_);
				return;
			}
			IsTryingWakeOnLan = true;

				var errors = new List<string>();
				var broadcastAddresses = new List<string>();

				foreach (var networkAdapter in NetworkAdapter)
				{
					var ipAddress = networkAdapter.IPAddress;
					var subnetMask = networkAdapter.IpSubnetMask;

					// Falls back to the adapter's IPv6 pair when either IPv4 value is blank.
					if (string.IsNullOrWhiteSpace(ipAddress) || string.IsNullOrWhiteSpace(subnetMask))
					{
						ipAddress = networkAdapter.Ipv6Address;
						subnetMask = networkAdapter.Ipv6SubnetMask;
					}

					try
					{
						// Any adapter whose address and mask the service cannot turn into a
						// broadcast address is skipped silently.
						var broadcastAddress = _wakeOnLanService.GetBroadCastAddress(ipAddress, subnetMask);
						broadcastAddresses.Add(broadcastAddress);
					}
					catch (Exception)
					{
						continue;
					}
				}

				if (broadcastAddresses.Count == 0)
				{
					// With no broadcast target, the attempt ends here with the toggle reset and
					// the busy flag cleared.
					_isOnline = false;
					NotifyOfPropertyChange(() => IsOnline);
					DXMessageBox.Show(LocalizedStrings.WindowsDeviceDashboardViewModel_WakeUpDevice_Es_konnten_keine_Broadcast_Adressen__an_welche_das_WoL_Paket_geschickt_werden_soll__gefunden_werden_);
					IsTryingWakeOnLan = false;
					return;
				}

				// Every MAC is sent to every broadcast address. For example, 2 broadcast addresses
				// and 3 MACs give 6 sends, one after another, each off the UI thread through
				// Task.Run.
				foreach (var broadcastAddress in broadcastAddresses)
				{
					foreach (var adapter in NetworkAdapter.Where(x => !string.IsNullOrWhiteSpace(x.MACAddress)))
					{
						var result = await Task.Run(() =>
							  _wakeOnLanService.WakeUp(adapter.MACAddress, broadcastAddress));

						if (result.Status == ResultStatus.Error)
						{
							// Failures are collected with their MAC and listed together in one
							// message after all sends.
							errors.Add($"{adapter.MACAddress}: {result.Message}");
						}
					}
				}

				// Stays empty when nothing failed, so the confirmation message's {0} receives no
				// error list.
				var mac = "";
				if (errors.Count > 0)
				{
					mac = string.Format(LocalizedStrings.WindowsDeviceDashboardViewModel_WakeUpDevice_An_folgende_MAC_Adressen_konnte_kein_WoL_Paket_gesendet_werden_ + string.Join("\n", errors));
				}

				DXMessageBox.Show(string.Format(LocalizedStrings.WindowsDeviceDashboardViewModel_WakeUpDevice_Paket_wurde_gesendet___0_, mac), LocalizedStrings.WindowsDeviceDashboardViewModel_WakeUpDevice_Paket_gesendet, MessageBoxButton.OK, MessageBoxImage.Information);

				// Re-pings six times at ten-second intervals, about one minute, flushing DNS each
				// time. IsTryingWakeOnLan stays true for that whole minute.
				for (int i = 0; i < 6; i++)
				{
					await Task.Delay(10000);
					await CheckIsOnline(true);
				}

			IsTryingWakeOnLan = false;
		}

		private async Task LoadNetworkAdapter()
		{
			// On error the message box is shown and NetworkAdapter and PrivateIpAddresses are left
			// as they were.
			var result = await _assetManagementService.GetAllAssetManagementNetworkAdapter(Device.I3D);

			if (result.Status == ResultStatus.Error)
			{
				DXMessageBox.Show(string.Format(
					LocalizedStrings.WindowsDeviceDashboardViewModel_LoadNetworkAdapter_Es_ist_folgender_Fehler_beim_Laden_der_Netzwerk_Adapter_aufgetreten__0__1_,
					Environment.NewLine, result.Message));
				return;
			}

			// A null Data leaves NetworkAdapter null, so a later wake attempt tries to load again.
			NetworkAdapter = result.Data?.ToList();

			var separator = ",";
			PrivateIpAddresses =
				string.Join(separator, NetworkAdapter?.Where(x => !string.IsNullOrWhiteSpace(x.IPAddress)).Select(x => x.IPAddress) ?? new List<string>());
		}

		public async Task Initialize(AssetManagementDeviceTreeInformationDTO device, ServerRackDeviceImageDTO serverRackDeviceImage, bool isImageInfoVisible = false)
		{
			Device = device;

			if(Device.DeviceUptime != null)
			{
				// The stored ticks are taken as UTC whatever their Kind. Because the passed DTO
				// itself is changed, the caller's object holds local time afterwards.
				Device.DeviceUptime = new DateTime(Device.DeviceUptime.Value.Ticks, DateTimeKind.Utc).ToLocalTime();
			}

			// Only the exact classes "Mac" and "Linux" get their own icon. Every other class,
			// including null, gets the Windows icon.
			OSImage = device.DeviceClass == "Mac" ? new BitmapImage(ResourceLinks.Mac) :
				device.DeviceClass == "Linux" ? new BitmapImage(ResourceLinks.Linux) :
				new BitmapImage(ResourceLinks.Windows);

			// The non-short-circuit & evaluates Contains even when isImageInfoVisible is false.
			// The flag is only ever raised here, and only for classes containing "Server".
			if (Device.DeviceClass.Contains("Server") &
			    isImageInfoVisible)
			{
				IsDeviceImageInfoVisible = isImageInfoVisible;
			}

			if (serverRackDeviceImage != null)
			{
				ServerRackDeviceImage = serverRackDeviceImage;
				ServerRackItemSlotHeight = ServerRackDeviceImage.SlotHeight;
				ServerRackItemImage = ImageHelper.ByteToImageSource(ServerRackDeviceImage.Image);
				ServerRackItemImageRear = ImageHelper.ByteToImageSource(ServerRackDeviceImage.ImageRear);
			}
			else
			{
				// The placeholder with I3D 0 marks that no stored record exists. OnDeactivateAsync
				// then deletes nothing, and a save creates a new record.
				ServerRackDeviceImage = new ServerRackDeviceImageDTO()
				{
					I3D = 0,
					DeviceI3d = Device.I3D
				};
			}

			// All loads run concurrently and are awaited together. Loading the adapters here means
			// a later wake attempt usually finds them ready.
			await Task.WhenAll(LoadHardDrives()
				, LoadProcessor()
				, LoadGraphicCard()
				, LoadRam()
				, LoadMotherboard()
				, LoadOs()
				, LoadHost()
				, LoadEvents()
				, LoadComment()
				, LoadNetworkAdapter()
			);
		}

		private async Task LoadComment()
		{
			var result = await _assetManagementService.GetAssetManagementCommentByFilter(new AssetManagementCommentFilter() { ObjectKind = 5101330, ObjectI3D = Device.I3D });

			if (result.Status == ResultStatus.Error)
			{
				DXMessageBox.Show(
					$@"Beim Laden der Notiz ist folgender Fehler aufgetreten:{Environment.NewLine}{result.Message}");
				return;
			}

			if (result.Data != null)
			{
				// Takes the short description of the first comment returned, or an empty string
				// when there is none.
				ShortNote = result.Data.Result.EmptyIfNull().FirstOrDefault()?.ShortDescription ?? "";
			}
		}

		private async Task LoadHardDrives()
		{
			var result = await _assetManagementService.GetAllAssetManagementLogicalDevice(Device.I3D);

			if (result.Status == ResultStatus.Error)
			{
				DXMessageBox.Show(string.Format(
					LocalizedStrings.WindowsDeviceDashboardViewModel_LoadHardDrives_Beim_Laden_der_Festplatten_ist_folgender_Fehler_aufgetreten__0__1_,
					Environment.NewLine, result.Message));
				return;
			}

			if (result.Data?.Count > 0)
				HardDrive = result.Data.FirstOrDefault(x => x.VolumeName.Contains("C:")) ?? result.Data.FirstOrDefault();

			HardDisks = new ObservableCollection<WindowsDeviceDashboardHardDiskListItem>();

			if (result.Data != null)
			{
				foreach (var hardDisk in result.Data)
				{
					if (hardDisk.MaxCapacity == null || hardDisk.FreeCapacity == null)
					{
						// Drives without both capacities are left out of the list but can still be
						// chosen as HardDrive above.
						continue;
					}

					WindowsDeviceDashboardHardDiskListItem item = new WindowsDeviceDashboardHardDiskListItem
					{
						ViewModel = IoC.Get<WidnowsDeviceDashboardProgressBarViewModel>()
					};

					item.ViewModel.Initialize(hardDisk);
					// Each item gets its own progress-bar view model from the IoC container.
					// AddSorted keeps the list ordered by drive name.
					HardDisks.AddSorted(item, x => x.ViewModel.DriveName);
				}
			}
		}

		private async Task LoadProcessor()
		{
			var result = await _assetManagementService.GetAllAssetManagementProcessor(Device.I3D);

			if (result.Status == ResultStatus.Error)
			{
				DXMessageBox.Show(string.Format(
					LocalizedStrings.WindowsDeviceDashboardViewModel_LoadProcessor_Beim_Laden_des_Prozessors_ist_folgender_Fehler_aufgetreten__0__1_,
					Environment.NewLine, result.Message));
				return;
			}

			if (result.Data != null) Processor = result.Data.FirstOrDefault();
		}

		private async Task LoadGraphicCard()
		{
			var result = await _assetManagementService.GetAllAssetManagementVideoController(Device.I3D);

			if (result.Status == ResultStatus.Error)
			{
				DXMessageBox.Show(string.Format(
					LocalizedStrings.WindowsDeviceDashboardViewModel_LoadGraphicCard_Beim_Laden_der_Grafikkarte_ist_folgender_Fehler_aufgetreten__0__1_,
					Environment.NewLine, result.Message));
				return;
			}

			if (result.Data != null) GraphicCard = result.Data.FirstOrDefault();
		}

		private async Task LoadRam()
		{
			var ram = await _assetManagementService.GetAssetManagementMemoryArraysByFilter(
				new AssetManagementMemoryArrayFilter()
				{
					DeviceI3Ds = Device.I3D.ObjectToList()
				});

			// Both requests run one after the other. Only the memory array result's status is
			// checked before its data is used.
			var anzRams = await _assetManagementService.GetAllAssetManagementMemory(Device.I3D);

			if (ram.Status == ResultStatus.Error)
			{
				DXMessageBox.Show(string.Format(
					LocalizedStrings.WindowsDeviceDashboardViewModel_LoadRam_Beim_Laden_des_Arbeitsspeichers_ist_folgender_Fehler_aufgetreten__0__1_,
					Environment.NewLine, ram.Message));
				return;
			}

			// With both arrays and modules present, module capacities in bytes are summed after
			// truncating each to whole MiB. For example, two modules of 8589934592 bytes are 8192
			// MiB each, 16384 MiB in total, shown as 16.0 GiB. The Mac and non-Mac branches add up
			// the same values.
			if (ram.Data.EmptyIfNull().Any() && anzRams.Data.EmptyIfNull().Any())
			{
				long totalRAMSize = 0;

				if (Device.DeviceClass != "Mac")
				{
					if (ram.Data != null)
						foreach (var anzRam in anzRams.Data)
							totalRAMSize += long.Parse(anzRam.Capacity) / 1048576L;
				}
				else
				{
					totalRAMSize += anzRams.Data.Sum(mem => long.Parse(mem.Capacity) / 1048576L);
				}

				RamMemory = Math.Round(Convert.ToDouble(totalRAMSize) / 1024, 1);
			}
			else
			{
				// Fallback when either list is empty: the device's total physical memory in bytes.
				// For example, 17179869184 divided by 1024 three times gives 16.0.
				var device = await _assetManagementService.GetAssetManagementDeviceByI3d(Device.I3D);

				if (device.Status != ResultStatus.Ok)
				{
					// A failed device lookup or an unparsable value returns before RamText is set.
					return;
				}

				if (!long.TryParse(device.Data.TotalPhysicalMemory, out var totalRAMSize))
				{
					return;
				}

				RamMemory = Math.Round(Convert.ToDouble(totalRAMSize) / 1024 / 1024 / 1024, 1);
			}

			// Reached only after RamMemory was computed by one of the two paths.
			RamText = Device.RAM;
		}

		private async Task LoadMotherboard()
		{
			var result = await _assetManagementService.GetAllAssetManagementMotherboard(Device.I3D);

			if (result.Status == ResultStatus.Error)
			{
				DXMessageBox.Show(string.Format(
					LocalizedStrings.WindowsDeviceDashboardViewModel_LoadMotherboard_Beim_Laden_des_Motherboards_ist_folgender_Fehler_aufgetreten__0__1_,
					Environment.NewLine, result.Message));
				return;
			}

			if (result.Data != null) Motherboard = result.Data.FirstOrDefault();

			// Concatenating null parts yields " " when no motherboard was found.
			MotherboardName = Motherboard?.Manufacturer + " " + Motherboard?.Product;
		}

		private async Task LoadOs()
		{
			var result = await _assetManagementService.GetAllAssetManagementOs(Device.I3D);

			if (result.Status == ResultStatus.Error)
			{
				DXMessageBox.Show(string.Format(
					LocalizedStrings.WindowsDeviceDashboardViewModel_LoadOs_Beim_Laden_des_Betriebssystems_ist_folgender_Fehler_aufgetreten__0__1_,
					Environment.NewLine, result.Message));
				return;
			}

			if (result.Data != null) OS = result.Data.FirstOrDefault();
		}

		private async Task LoadHost()
		{
			// Filters by DeviceId only when it is nonzero and by GUID only when present. The other
			// list stays null.
			var asset = await _assetManagementService.GetAssetmanagementNsHost(new AssetManagementNetworkScanHostFilter()
			{
				DeviceIdList = Device.DeviceId != 0 ? new List<int> { Device.DeviceId } : null,
				DeviceGuidList = Device.DeviceGuid != null ? new List<Guid> { (Guid)Device.DeviceGuid } : null
			});

			var host = asset.Data.FirstOrDefault();

			if (host != null)
			{
				var ports = await _assetManagementService.GetAssetmanagementNsPort(new AssetManagementNetworkScanPortFilter()
				{
					HostI3DList = new List<int>() { host.I3D }
				});

				// Builds two chart rows that count open and closed ports. Ports in any other
				// status are in neither count, and each row's Ports list stays empty.
				PortSummaries = new ObservableCollection<NetworkScanPortSummary>()
				{
					new NetworkScanPortSummary()
					{
						Status = LocalizedStrings.WindowsDeviceDashboardViewModel_LoadHost_Offen,
						Ports = new List<AssetManagementNetworkScanPortDTO>(),
						PortCount = ports.Data.Count(x => x.Status == AssetManagementNetworkScanStatus.Open),
						Color = "#E32F6C" // Pink (Cerise);
					},
					new NetworkScanPortSummary()
					{
						Status = LocalizedStrings.WindowsDeviceDashboardViewModel_LoadHost_Geschlossen,
						Ports = new List<AssetManagementNetworkScanPortDTO>(),
						PortCount = ports.Data.Count(x => x.Status == AssetManagementNetworkScanStatus.Close),
						Color = "#DAE9BD" // Light Green;
					}
				};
			}
		}

		private async Task LoadEvents()
		{
			// The service is asked for at most 25 events for this device.
			const int amount = 25;
			var filter = new AssetManagementEventlogFilter
			{
				DeviceI3D = new List<int> {Device.I3D},
				Amount = amount
			};

			var logEvents = await _assetManagementService.GetAssetManagementEventlogsByFilter(filter);
			EventlogList = new ObservableCollection<AssetManagementEventlogDTO>(logEvents.Data);
			// Replaces the collection with a copy sorted oldest first, so change notification
			// fires twice.
			EventlogList = new ObservableCollection<AssetManagementEventlogDTO>(EventlogList.OrderBy(x => x.OccuredDateTime).ToList());
		}

		/// <summary>
		/// Gives null while no device is set.
		/// </summary>
		private DateTime? SetUptimeDevice()
		{
			return Device?.DeviceUptime;
		}

		protected override Task OnActivateAsync(System.Threading.CancellationToken token)
		{
			// Not awaited, so activation finishes while the ping is still running.
			CheckIsOnline();

			return base.OnActivateAsync(token);
		}

		private async Task CheckIsOnline(bool flushDns = false)
		{
			PingIsRunning = true;

			var ping = new Ping();
			// Pings the device by its short name. flushDns is true only for the checks after a
			// wake attempt.
			var isOnline = await ping.TryPingAsync(Device.ShortName, flushDns);

			// Bypasses the IsOnline setter so a ping result never starts Wake-on-LAN.
			_isOnline = isOnline;
			NotifyOfPropertyChange(() => IsOnline);

			PingIsRunning = false;
		}

		protected override async Task OnDeactivateAsync(bool close, System.Threading.CancellationToken token)
		{
			// Saves only when both images exist and the slot height is positive. A BitmapImage is
			// converted directly, and any other ImageSource is PNG-encoded.
			if (ServerRackItemImage != null && ServerRackItemImageRear != null && ServerRackItemSlotHeight > 0)
			{
				if (ServerRackItemImage is BitmapImage imgSource)
				{
					ServerRackDeviceImage.Image = imgSource.ImageToByte();
				}
				else
				{
					ServerRackDeviceImage.Image = ImageHelper.ImageSourceToBytes(new PngBitmapEncoder(), ServerRackItemImage);
				}

				if (ServerRackItemImageRear is BitmapImage imgSourcerear)
				{
					ServerRackDeviceImage.ImageRear = imgSourcerear.ImageToByte();
				}
				else
				{
					ServerRackDeviceImage.ImageRear = ImageHelper.ImageSourceToBytes(new PngBitmapEncoder(), ServerRackItemImageRear);
				}

				ServerRackDeviceImage.SlotHeight = ServerRackItemSlotHeight;

				var result = await _assetManagementService.SaveOrUpdateServerRackDeviceImages(
					ServerRackDeviceImage.ObjectToList());

				// The saved record replaces the local DTO, so its I3D points to the stored entry
				// for a later delete.
				ServerRackDeviceImage = result.Data.FirstOrDefault();
			}
			else if (ServerRackItemImage == null && ServerRackItemSlotHeight == 0 || ServerRackItemImageRear == null && ServerRackItemSlotHeight == 0)
			{
				// Only a record that exists on the server, with a nonzero I3D, is deleted.
				if (ServerRackDeviceImage.I3D != 0)
				{
					await _assetManagementService.DeleteServerRackDeviceImages(ServerRackDeviceImage.I3D.ObjectToList());
				}
			}

			await base.OnDeactivateAsync(close, token);
		}
	}
}
