/*
 * A wizard page loads one customer's devices, lets the user select devices or organizational
 * units, and pushes the resulting device-and-package list to the other wizard pages. On each
 * activation it loads the customer's devices, initializes the group view with their ids, loads
 * their operating systems and rebuilds the device collection. A device property change or any
 * change to the selected AD or custom OU collections rebuilds the list of selected devices, each
 * carrying every selected package version, and pushes it; with nothing selected it pushes an empty
 * change. The visible list goes through the group filter only in group mode with a current view
 * other than None.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using Castle.Core;
using Bradefen.Data.WebServices.DocuBoard;
using Bradefen.Data.WebServices.DocuBoard.PackageDeployment.Scheduler;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Monitoring.Helper;
using DocuBoard.BL.VariableWizard;
using DocuBoard.BL.VariableWizard.Actions.Deployment.WithDomain;
using DocuBoard.BL.VariableWizard.WizardData;
using DocuBoard.BL.VariableWizard.WizardData.Deployment;
using DocuBoard.BL.VariableWizard.WizardData.Deployment.NewDeploymentWizard;
using DocuBoard.BL.VariableWizard.WizardData.Deployment.Version;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.Bradefen.Deployment.Scheduler;
using DocuBoard.DataObjects.Entities;
using DocuBoard.WPF.Views.VariableWizard.WizardPages.Deployment.DeploymentWithAgent.DeploymentJobManagement.AssignJobToDevices.Entity;
using DocuBoard.WPF.Views.VariableWizard.WizardPages.Deployment.DeploymentWithDomain.GroupView;
using DocuBoard.WPF.Views.VariableWizard.WizardPages.Deployment.DeploymentWithDomain.GroupView.ActiveDirectory;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring;
using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Util.Extensions;
using DocuBoard.WPF.Resources;

#endregion

namespace DocuBoard.WPF.Views.VariableWizard.WizardPages.Deployment.DeploymentWithDomain.NewWizardPages.SelectDevicesWithOuFilter
{
	/// <summary>
	/// Activation reads the customer pushed earlier by another page, so an
	/// InventoryWizardPageCustomerSelected message must arrive before the page is activated; the
	/// page is enabled once NewDeploymentWizardData arrives.
	/// </summary>
	public class SelectDevicesWithOuFilterViewModel : VariableWizardPage
	{
		private readonly IAssetManagementServerService _assetManagementServerService;
		private readonly IMessageManager _messageManager;
		private readonly IPackageSchedulerService _packageSchedulerService;

		private DeploymentGroupViewModel _deploymentGroupViewModel;
		/// <summary>
		/// Device DTOs from the last load, already stripped of hypervisors, firewalls and network
		/// devices; Devices holds the wrapped versions of the same entries.
		/// </summary>
		private List<AssetManagementDeviceDTO> _deviceList;
		private bool _isLoading;
		private List<PatchManagementDeployableJobAssignedPackagesOverviewDTO> _jobAssignedPackages;
		/// <summary>
		/// Customer id of the most recent LoadData call, recorded before the first await.
		/// </summary>
		private int _lastLoadingCustomer;
		private bool _noDevicesFound;
		/// <summary>
		/// Operating system records for the loaded customer, matched to devices by DeviceI3D when
		/// the device list is built.
		/// </summary>
		private List<AssetManagementOSDTO> _operatingSystems;
		private DeploymentPackageViewType _packageViewType;
		private BindableCollection<AdOrgUnit> _selectedAdOus;
		private BindableCollection<OrgUnit> _selectedCustomOus;
		private NewDeploymentWizardData _wizardData;
		/// <summary>
		/// Set by OnOtherPagePushData and read by OnActivateAsync to choose which customer to load.
		/// </summary>
		private CustomerWithOrder _userSelectedCustomer;

		/// <summary>
		/// Both OU collections share one handler, so adding or removing any OU triggers the same
		/// recomputation as toggling a device. These instances are also handed to
		/// DeploymentGroupViewModel, and the handlers stay attached only while they are not
		/// replaced through the SelectedAdOus or SelectedCustomOus setters.
		/// </summary>
		public SelectDevicesWithOuFilterViewModel(IAssetManagementServerService assetManagementServerService,
		                                          IMessageManager messageManager,
		                                          IPackageSchedulerService packageSchedulerService) : base(new BitmapImage(ResourceLinks.Deployment),
		                                                                                                   LocalizedStrings.JobKonfigurieren)
		{
			_assetManagementServerService = assetManagementServerService;
			_messageManager = messageManager;
			_packageSchedulerService = packageSchedulerService;

			// Captured once at construction; the minimum does not advance while the page stays
			// open.
			StartJobMinDateTime = DateTime.Now;

			SelectedAdOus = new BindableCollection<AdOrgUnit>();
			SelectedAdOus.CollectionChanged += OusCollectionChanged;
			SelectedCustomOus = new BindableCollection<OrgUnit>();
			SelectedCustomOus.CollectionChanged += OusCollectionChanged;

			// Assigning through the property rather than the field attaches the filter and
			// property-changed handlers.
			DeploymentGroupViewModel = new DeploymentGroupViewModel(SelectedAdOus, SelectedCustomOus, true);

			// Devices is still null at this point, so the FilteredDevices notification raised here
			// evaluates to null through the null-conditional.
			PackageViewType = DeploymentPackageViewType.Device;
			Devices = new BindableCollection<DeploymentJobDevice>();
		}

		public DateTime StartJobMinDateTime { get; }

		[DoNotWire]
		public DeploymentGroupViewModel DeploymentGroupViewModel
		{
			get => _deploymentGroupViewModel;
			set
			{
				_deploymentGroupViewModel = value;
				if (value != null)
				{
					// Removing before adding keeps a repeated assignment of the same instance from
					// attaching the handler twice.
					DeploymentGroupViewModel.FilterDependencyChanged -= DeploymentGroupViewModelOnFilterDependencyChanged;
					DeploymentGroupViewModel.FilterDependencyChanged += DeploymentGroupViewModelOnFilterDependencyChanged;

					_deploymentGroupViewModel.PropertyChanged -= DeploymentGroupViewModelOnPropertyChanged;
					_deploymentGroupViewModel.PropertyChanged += DeploymentGroupViewModelOnPropertyChanged;

					// Only an AD sub view model of this concrete type gets the handler that
					// forwards its selection flag to the devices.
					if (_deploymentGroupViewModel.GroupActiveDirectoryViewModel is GroupActiveDirectoryViewModel activeDirectoryViewModel)
					{
						activeDirectoryViewModel.PropertyChanged -= GroupActiveDirectoryViewModelOnPropertyChanged;
						activeDirectoryViewModel.PropertyChanged += GroupActiveDirectoryViewModelOnPropertyChanged;
					}
				}

				NotifyOfPropertyChange(nameof(DeploymentGroupViewModel));
			}
		}

		/// <summary>
		/// Copies the AD view's SelectedAdOuIsSelected flag onto every device that passes the
		/// current filter, so devices hidden by the filter keep their selection. FilteredDevices
		/// builds a fresh list on each read, so the loop sees the filter as it stands now.
		/// </summary>
		private void GroupActiveDirectoryViewModelOnPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName == nameof(GroupActiveDirectoryViewModel.SelectedAdOuIsSelected))
			{
				if (!(sender is GroupActiveDirectoryViewModel groupActiveDirectoryViewModel))
				{
					return;
				}

				foreach (DeploymentJobDevice filteredDevice in FilteredDevices)
				{
					filteredDevice.IsSelected = groupActiveDirectoryViewModel.SelectedAdOuIsSelected;
				}
			}
		}

		[DoNotWire]
		public DeploymentPackageViewType PackageViewType
		{
			get => _packageViewType;
			set
			{
				_packageViewType = value;
				// Switching to device view resets the group view to None, which makes
				// CreateFilterExpression accept every device. The resulting CurrentView change
				// reaches DeploymentGroupViewModelOnPropertyChanged, which ignores None, so the
				// mode does not flip back to Group.
				if (value == DeploymentPackageViewType.Device)
				{
					if (DeploymentGroupViewModel != null)
					{
						NotifyOfPropertyChange(() => FilteredDevices);
						DeploymentGroupViewModel.CurrentView = DeploymentGroupViewType.None;
					}
				}

				NotifyOfPropertyChange(nameof(PackageViewType));
			}
		}

		/// <summary>
		/// Built as a new list on every read by running each device through CreateFilterExpression;
		/// null when Devices is null.
		/// </summary>
		public List<DeploymentJobDevice> FilteredDevices => Devices?.Where(CreateFilterExpression)
		                                                           .ToList();

		/// <summary>
		///     List of devices which can get a package deployment job.
		/// </summary>
		public BindableCollection<DeploymentJobDevice> Devices { get; }

		public bool IsLoading
		{
			get => _isLoading;
			set => Set(ref _isLoading,
			           value,
			           nameof(IsLoading));
		}

		public bool NoDevicesFound
		{
			get => _noDevicesFound;
			set => Set(ref _noDevicesFound,
			           value);
		}

		public NewDeploymentWizardData WizardData
		{
			get => _wizardData;
			set => Set(ref _wizardData,
			           value);
		}

		public List<PatchManagementDeployableJobAssignedPackagesOverviewDTO> JobAssignedPackages
		{
			get => _jobAssignedPackages;

			private set => Set(ref _jobAssignedPackages,
			                   value);
		}

		public BindableCollection<AdOrgUnit> SelectedAdOus
		{
			get => _selectedAdOus;
			set => Set(ref _selectedAdOus,
			           value);
		}

		public BindableCollection<OrgUnit> SelectedCustomOus
		{
			get => _selectedCustomOus;
			set => Set(ref _selectedCustomOus,
			           value);
		}

		/// <summary>
		/// When any device is selected or any OU is chosen, every selected device is paired with
		/// the full set of selected package versions. For example, two selected devices and three
		/// packages give two DeploymentDevice objects, each holding the same three VersionViewModel
		/// instances. If OUs are chosen but no device is selected, an empty device list is still
		/// pushed through the non-empty constructor. This branch reads WizardData, so
		/// NewDeploymentWizardData must already have been pushed.
		/// </summary>
		private void DeviceOnPropertyChanged(object sender,
		                                     PropertyChangedEventArgs propertyChangedEventArgs)
		{
			if (Devices.Any(x => x.IsSelected) || SelectedCustomOus.Any() || SelectedAdOus.Any())
			{
				var devices = Devices.Where(x => x.IsSelected)
				                     .Select(x => new DeploymentDevice(x.I3D,
				                                                       x.Device.ShortName,
				                                                       x.Device.DeviceClass,
				                                                       null,
				                                                       x.Device.IsSystemCralwerInstalled.GetValueOrDefault())
				                             {
					                             DeviceOs = x.OperatingSystem
				                             })
				                     .ToList();

				// A null VersionI3D maps to 0 in the version DTO.
				var packages = WizardData.SelectedDeployablePackages
				                         .Select(f => new VersionViewModel(new DeployablePackageVersionDTO
				                                                           {
					                                                           PortalI3D = f.VersionPortalI3D,
					                                                           Version = f.VersionName,
					                                                           PackageID = f.PackageName,
					                                                           I3D = f.VersionI3D.GetValueOrDefault(),
					                                                           EncryptedFileName = f.EncryptedFileName,
					                                                           EncryptedFilePassword = f.EncryptedFilePassword
				                                                           }))
				                         .ToList();

				devices.ForEach(x =>
				                {
					// Clearing before adding leaves each device with exactly the current package
					// set, with no leftovers from an earlier push.
					x.PackagesVersionsToInstall.Clear();
					x.PackagesVersionsToInstall.AddRange(packages);
				});

				PushData(new InventoryWizardPagePackageDeploymentInformationChanged(devices));
			}
			else
			{
				// The parameterless message tells the other pages that nothing is selected.
				PushData(new InventoryWizardPagePackageDeploymentInformationChanged());
			}
		}

		/// <summary>
		///     Will get called if a filter which has any influence on the complete view. E.g. selecting another active directory ou
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="eventArgs"></param>
		private void DeploymentGroupViewModelOnFilterDependencyChanged(object sender,
		                                                               EventArgs eventArgs)
		{
			NotifyOfPropertyChange(() => FilteredDevices);
		}

		/// <summary>
		///     Will get called if a filter which has no overall influence on the whole view gets changed
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void DeploymentGroupViewModelOnPropertyChanged(object sender,
		                                                       PropertyChangedEventArgs e)
		{
			//change active directory without any ou selected will keep the current view
			if (e.PropertyName == nameof(DeploymentGroupViewModel.CurrentView))
			{
				// Any view other than None switches the page into group mode and refilters. None,
				// which the PackageViewType setter assigns when returning to device view, is
				// ignored, so that switch is not undone.
				if (DeploymentGroupViewModel.CurrentView != DeploymentGroupViewType.None)
				{
					PackageViewType = DeploymentPackageViewType.Group;
					NotifyOfPropertyChange(() => FilteredDevices);
				}
			}
		}

		/// <summary>
		/// Rejects a device only when the page is in group mode, a group view model exists, its
		/// CurrentView is not None and IsFilterMatchDevice returns false for the device's I3D;
		/// every other case keeps the device.
		/// </summary>
		private bool CreateFilterExpression(DeploymentJobDevice deploymentListViewModel)
		{
			if (PackageViewType == DeploymentPackageViewType.Group && DeploymentGroupViewModel != null)
			{
				if (DeploymentGroupViewModel.CurrentView != DeploymentGroupViewType.None)
				{
					if (!DeploymentGroupViewModel.IsFilterMatchDevice(deploymentListViewModel.I3D))
					{
						return false;
					}
				}
			}

			return true;
		}

		#region Loading

		private async Task LoadData(int customerI3D)
		{
			// The finally block clears IsLoading even when a load call throws.
			IsLoading = true;

			try
			{
				_lastLoadingCustomer = customerI3D;

				//device
				_deviceList = await LoadDevices(customerI3D);
				// With no devices the collection is emptied, and the AD and operating system loads
				// are skipped, so the group view keeps whatever state it had before.
				if (_deviceList.Count == 0)
				{
					CreateDeviceList(_deviceList,
					                 new List<AssetManagementOSDTO>());
					return;
				}

				//Active Directory
				await DeploymentGroupViewModel.Initialize(customerI3D,
				                                          _deviceList.Select(x => x.I3D)
				                                                     .ToList());


				//OS
				_operatingSystems = await LoadDevicesOperatingSystem(customerI3D);

				//SetDeviceList
				CreateDeviceList(_deviceList,
				                 _operatingSystems);
			}
			finally
			{
				IsLoading = false;
			}
		}

		/// <summary>
		/// Handlers are detached from the old wrappers before the collection is cleared, so
		/// discarded devices no longer trigger pushes. A device with no matching OS record gets
		/// null, and when several records match, the first is used.
		/// </summary>
		private void CreateDeviceList(IEnumerable<AssetManagementDeviceDTO> devices,
		                              IEnumerable<AssetManagementOSDTO> operatingSystems)
		{
			foreach (var device in Devices)
			{
				device.PropertyChanged -= DeviceOnPropertyChanged;
			}

			Devices.Clear();
			var deploymentAgents = devices.Select(x => new DeploymentJobDevice(x,
			                                                                   operatingSystems.FirstOrDefault(f => f.DeviceI3D == x.I3D)))
			                              .ToList();
			foreach (var deploymentAgent in deploymentAgents)
			{
				deploymentAgent.PropertyChanged += DeviceOnPropertyChanged;
			}

			Devices.AddRange(deploymentAgents);
			NotifyOfPropertyChange(() => FilteredDevices);
		}

		private async Task<List<AssetManagementOSDTO>> LoadDevicesOperatingSystem(int customerI3D)
		{
			var result = await _assetManagementServerService.GetAssetManagementOsByCustomerId(customerI3D);
			// On a service error the message is shown and an empty list is returned, so the
			// devices are still built, only without an OS.
			if (result.IsError)
			{
				_messageManager.ShowError(
				                          string.Format(
				                                        LocalizedStrings
					                                        .DriverDepotAddDriverVersionViewModel_LoadAllOperatingSystems_EsIstFolgenderFehlerBeimLadenDerBetriebssystemeAufgetreten01,
				                                        Environment.NewLine,
				                                        result.Message),
				                          LocalizedStrings.Fehler,
				                          MessageBoxButton.OK,
				                          MessageBoxImage.Hand);
				return new List<AssetManagementOSDTO>();
			}

			if (result.Data == null)
			{
				return new List<AssetManagementOSDTO>();
			}

			return result.Data.ToList();
		}

		private async Task<List<AssetManagementDeviceDTO>> LoadDevices(int customerI3D)
		{
			var result = await _assetManagementServerService.GetAssetManagementDeviceByFilter(new AssetManagementDeviceFilter
			                                                                                   {
				                                                                                   CustomerI3D = customerI3D
			                                                                                   });
			// On a service error an empty list is returned without setting NoDevicesFound;
			// LoadData then takes its no-devices path.
			if (result.IsError)
			{
				_messageManager.ShowError(
				                          string.Format(
				                                        LocalizedStrings
					                                        .AuthorisationAnalysisViewModel_LoadFolderInformationDevices_EsIstFolgenderFehlerBeimLadenDerGeräteAufgetreten01,
				                                        Environment.NewLine,
				                                        result.Message),
				                          LocalizedStrings.Fehler,
				                          MessageBoxButton.OK,
				                          MessageBoxImage.Hand);
				return new List<AssetManagementDeviceDTO>();
			}

			// NoDevicesFound is set only when the service returns no device list or an empty one.
			if (result.Data?.Result == null || result.Data?.Result.Count == 0)
			{
				NoDevicesFound = true;
				return new List<AssetManagementDeviceDTO>();
			}

			// Hypervisors, firewalls and network devices are dropped. A result made only of those
			// classes yields an empty list while NoDevicesFound stays unset.
			return result.Data.Result.Where(x => x.DeviceClass != AssetManagementDeviceClasses.Hypervisor
			                                     && x.DeviceClass != AssetManagementDeviceClasses.Firewall
			                                     && x.DeviceClass != AssetManagementDeviceClasses.Network)
			             .ToList();
		}

		#endregion

		/// <summary>
		/// Every activation reloads, so returning to the page rebuilds Devices and drops the
		/// earlier device selection.
		/// </summary>
		protected override async Task OnActivateAsync(CancellationToken token)
		{
			await LoadData(_userSelectedCustomer.Customer.I3D);
		}

		#region Other Pages

		/// <summary>
		/// Deployment data enables the page and supplies the packages used when pushing; a customer
		/// message only stores the customer for the next activation. Every message is then passed
		/// on to the base class.
		/// </summary>
		protected override void OnOtherPagePushData(object sender,
		                                            IHaveVariableWizardData wizardData)
		{
			if (wizardData is NewDeploymentWizardData deploymentWizardData)
			{
				WizardData = deploymentWizardData;
				IsEnabled = true;
			}
			else if(wizardData is InventoryWizardPageCustomerSelected customerSelected)
			{
				_userSelectedCustomer = customerSelected.Customer;
            }
			
			base.OnOtherPagePushData(sender,
			                         wizardData);
		}

		#endregion
		
		/// <summary>
		/// Reuses the device handler with null arguments, which it never reads, so an OU change
		/// triggers the same push as a device toggle.
		/// </summary>
		private void OusCollectionChanged(object sender,
		                                  System.Collections.Specialized.NotifyCollectionChangedEventArgs notifyCollectionChangedEventArgs) =>
			DeviceOnPropertyChanged(null,
			                        null);
	}
}
