/*
 * Builds the hardware branch under a Windows system node in the navigation tree. Initialize stores
 * the device class. LoadData reads the parent system's device identifier and adds one group node
 * per hardware category, each resolved from the container and given that identifier. The device
 * class only decides which groups appear. If Initialize is never called, DeviceClass stays null,
 * which never equals the compared name, so every group is added.
 */
using System.Threading.Tasks;
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using DocuBoard.DataObjects;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Services;
using DocuBoard.WPF.Views.DataExplorer.DynamicGridView;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.WindowsDevices.Hardware.HardwareLogicalDevice;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.WindowsDevices.Hardware.HardwareMappedDrive;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.WindowsDevices.Hardware.HardwareMemory;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.WindowsDevices.Hardware.HardwareMonitor;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.WindowsDevices.Hardware.HardwareMotherboard;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.WindowsDevices.Hardware.HardwareNetworkAdapter;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.WindowsDevices.Hardware.HardwarePhysicalDrive;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.WindowsDevices.Hardware.HardwarePrinter;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.WindowsDevices.Hardware.HardwareProcessor;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.WindowsDevices.Hardware.HardwareRaidController;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.WindowsDevices.Hardware.HardwareUsbDevice;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.WindowsDevices.Hardware.HardwareVideoController;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.WindowsDevices.Hardware
{
	public class HardwareRootTreeItemViewModel : TreeItemViewModel
	{
		/// <inheritdoc />
		public HardwareRootTreeItemViewModel(IEventAggregator eventAggregator) : base(eventAggregator)
		{
			Image = new BitmapImage(ResourceLinks.Hardware);
		}

		/// <summary>
		/// A null class stays null. Any other value is stored lower-cased.
		/// </summary>
		public void Initialize(string deviceClass)
		{
			// Lower-casing here matters because LoadData compares against a lower-cased name:
			// "PortableDockingStation" and "PORTABLEDOCKINGSTATION" both become
			// "portabledockingstation" and match.
			DeviceClass = deviceClass?.ToLower();
		}

		#region Properties

		public override string DisplayText => LocalizedStrings.HardwareRootTreeItemViewModel_Hardware;
		/// <summary>
		/// Only Initialize writes this, so the value seen by LoadData is whatever the last
		/// Initialize call stored.
		/// </summary>
		public string DeviceClass { get; private set; }

		#endregion

		#region Methods

		/// <summary>
		/// Runs synchronously and only adds the group nodes. Unlike the software root, it does not
		/// force the children to load.
		/// </summary>
		public override Task LoadData()
		{
			// The device identifier is read once and passed to every group, so all groups refer to
			// the same device.
			var system = GetParent<WindowsSystemTreeItemViewModel>();
			// Unlike the software root, this does not check Device for null, so it needs a parent
			// system with a device.
			var id = system.Device.I3D;
			// The groups behind this check are left out for docking stations. Memory, network
			// adapters, physical drives and processors are always added, in the order shown.
			if (DeviceClass != nameof(PortableDockingStation).ToLower())
			{
				// Each group follows the same steps: resolve from the container, initialize with
				// the identifier, then add. The tree shows groups in the order they are added
				// here.
				var logicalDevices = IoC.Get<HardwareLogicalDeviceRootTreeItemViewModel>();
				logicalDevices.Initialize(id);
				Children.Add(logicalDevices);
			}

			var memories = IoC.Get<HardwareMemoryRootTreeItemViewModel>();
			memories.Initialize(id);
			Children.Add(memories);

			// For example, a class of "PortableDockingStation" is stored as
			// "portabledockingstation", which equals the right side, so the motherboard group is
			// skipped. Any other class, or null, adds it.
			if (DeviceClass != nameof(PortableDockingStation).ToLower())
			{
				var motherboard = IoC.Get<HardwareMotherboardRootTreeItemViewModel>();
				motherboard.Initialize(id);
				Children.Add(motherboard);
			}

			var networkAdapters = IoC.Get<HardwareNetworkAdapterRootTreeItemViewModel>();
			networkAdapters.Initialize(id);
			Children.Add(networkAdapters);

			var physicalDrives = IoC.Get<HardwarePhysicalDriveRootTreeItemViewModel>();
			physicalDrives.Initialize(id);
			Children.Add(physicalDrives);

			if (DeviceClass != nameof(PortableDockingStation).ToLower())
			{
				var printer = IoC.Get<HardwarePrinterRootTreeItemViewModel>();
				printer.Initialize(id);
				Children.Add(printer);
			}

			var processors = IoC.Get<HardwareProcessorRootTreeItemViewModel>();
			processors.Initialize(id);
			Children.Add(processors);
			

			if (DeviceClass != nameof(PortableDockingStation).ToLower())
			{
				var raidController = IoC.Get<HardwareRaidRootTreeItemViewModel>();
				raidController.Initialize(id);
				Children.Add(raidController);
			}

			if (DeviceClass != nameof(PortableDockingStation).ToLower())
			{
				var usbDevice = IoC.Get<HardwareUsbDeviceRootTreeItemViewModel>();
				usbDevice.Initialize(id);
				Children.Add(usbDevice);
			}

			if (DeviceClass != nameof(PortableDockingStation).ToLower())
			{
				var videoController = IoC.Get<HardwareVideoControllerRootTreeItemViewModel>();
				videoController.Initialize(id);
				Children.Add(videoController);
			}

			if (DeviceClass != nameof(PortableDockingStation).ToLower())
			{
				var monitor = IoC.Get<HardwareMonitorRootTreeItemViewModel>();
				monitor.Initialize(id);
				Children.Add(monitor);
			}

			if (DeviceClass != nameof(PortableDockingStation).ToLower())
			{
				var mappedDrive = IoC.Get<HardwareMappedDriveRootTreeItemViewModel>();
				mappedDrive.Initialize(id);
				Children.Add(mappedDrive);
			}
			
			// Nothing is awaited, so the task is already complete, and the added groups have not
			// loaded their own data yet.
			return Task.CompletedTask;
		}

		#endregion
	}
}
