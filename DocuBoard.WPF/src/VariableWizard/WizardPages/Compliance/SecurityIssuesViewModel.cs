/*
 * Checks the devices chosen on another wizard page for software with known CVEs and turns the
 * user's version choices into a deployment plan. OnOtherPagePushData builds Devices from the
 * pushed selection. OnActivateAsync then reads each device's installed applications and sends them
 * to the CVE service. FillSecurityList groups the findings into one row per application
 * (publisher, name, version) in an x64 list and an x86 list. Picking a SelectedVersion on any row
 * rebuilds the per-device install plan from both lists and pushes it to the other pages.
 */
using Caliburn.Micro;
using Bradefen.BusinessLogic.DocuBoard;
using Bradefen.Data.WebServices.DocuBoard;
using Bradefen.Data.WebServices.Monitoring;
using DocuBoard.BL.VariableWizard;
using DocuBoard.BL.VariableWizard.Actions.Deployment.WithDomain;
using DocuBoard.BL.VariableWizard.WizardData;
using DocuBoard.BL.VariableWizard.WizardData.Compliance;
using DocuBoard.BL.VariableWizard.WizardData.Deployment;
using DocuBoard.BL.VariableWizard.WizardData.Deployment.Version;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.GarteRex;
using DocuBoard.Logging;
using DocuBoard.WPF.Extensions;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.PackageManagement.Package;
using PackageViewModel = DocuBoard.WPF.Views.PackageManagement.Package.PackageViewModel;
using GarteRex.WebServices.Core.Entities.CveArea;
using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Util.Extensions;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media.Imaging;

namespace DocuBoard.WPF.Views.VariableWizard.WizardPages.Compliance
{
    /// <summary>
    /// Wizard page whose rows in SecurityIssueSoftwares64 and SecurityIssueSoftwares86 drive the
    /// deployment data it pushes.
    /// </summary>
    public class SecurityIssuesViewModel : VariableWizardPage
    {
        private readonly IMessageManager _messageManager;
        private readonly IPortalCveSecurityIssueService _cveSecurityIssueService;
        private readonly IPackageManagerService _packageManagerService;
        private readonly IAssetManagementServerService _browser;
        private BindableCollection<ComplianceListViewModel> _devices;
        private BindableCollection<PackageViewModel> _softwareList;
        /// <summary>
        /// Holds the latest device selection pushed by another page; its Devices list seeds the
        /// Devices property.
        /// </summary>
        private InventoryWizardPageDevicesSelected _userSelectedComplianceDeviceData;

        public BindableCollection<ComplianceListViewModel> Devices
        {
            get { return _devices; }
            set
            {
                // The whole collection is replaced in OnOtherPagePushData, so the setter goes
                // through Set rather than a plain field assignment.
                this.Set(ref _devices, value, _ => _.Devices);
            }
        }
        
        public BindableCollection<PackageViewModel> SoftwareList
        {
            get { return _softwareList; }
            set
            {
                this.Set(ref _softwareList, value, _ => _.SoftwareList);
            }
        }

        /// <summary>
        /// The base page gets the software icon and the localized page title.
        /// </summary>
        public SecurityIssuesViewModel(IAssetManagementServerService browser, IMessageManager messageManager, IPortalCveSecurityIssueService cveSecurityIssueService, IPackageManagerService packageManagerService) : base(new BitmapImage(Resources.ResourceLinks.Software), LocalizedStrings.SecurityIssuesViewModel_SecurityIssuesViewModel_SoftwareAuswählen)
        {
            _browser = browser;
            _messageManager = messageManager;
            _cveSecurityIssueService = cveSecurityIssueService;
            _packageManagerService = packageManagerService;
            Devices = new BindableCollection<ComplianceListViewModel>();
            SoftwareList = new BindableCollection<PackageViewModel>();
            SecurityIssueSoftwares64 = new BindableCollection<SecurityIssueSoftware>();
            // The handler is attached before any item is added, so each row added later is
            // subscribed to through SecurityIssueSoftwaresOnCollectionChanged.
            SecurityIssueSoftwares64.CollectionChanged += SecurityIssueSoftwaresOnCollectionChanged;
            SecurityIssueSoftwares86 = new BindableCollection<SecurityIssueSoftware>();
            SecurityIssueSoftwares86.CollectionChanged += SecurityIssueSoftwaresOnCollectionChanged;
            DevicesApplications = new List<AssetManagementApplicationDTO>();
        }

        /// <summary>
        /// Both row lists share this handler. It subscribes each added row to SelectedVersion
        /// changes and unsubscribes each removed row.
        /// </summary>
        private void SecurityIssueSoftwaresOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs notifyCollectionChangedEventArgs)
        {
            if (notifyCollectionChangedEventArgs.NewItems != null)
            {
                foreach (SecurityIssueSoftware ciss in notifyCollectionChangedEventArgs.NewItems)
                {
                    ciss.PropertyChanged += SecurityIssueSoftwareOnPropertyChanged;
                }
            }

            if (notifyCollectionChangedEventArgs.OldItems != null)
            {
                foreach (SecurityIssueSoftware ciss in notifyCollectionChangedEventArgs.OldItems)
                {
                    ciss.PropertyChanged -= SecurityIssueSoftwareOnPropertyChanged;
                }
            }
        }

        private void SecurityIssueSoftwareOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            // Only a SelectedVersion change rebuilds the plan; other row property changes are
            // ignored.
            if (propertyChangedEventArgs.PropertyName == nameof(SecurityIssueSoftware.SelectedVersion))
            {
                // Rows from both bitness lists are merged so that one plan covers x64 and x86
                // devices together.
                var allCisses = new List<SecurityIssueSoftware>();
                allCisses.AddRange(SecurityIssueSoftwares64);
                allCisses.AddRange(SecurityIssueSoftwares86);

                var deploymentDevices = new List<DeploymentDevice>();
                foreach (var ciss in allCisses.Where(x => x.SelectedVersion != null))
                {
                    foreach (ComplianceListViewModel device in ciss.AffectedDevices)
                    {
                        // Devices are merged by I3D. If device A appears under two rows that both
                        // have a selected version, it gets one DeploymentDevice holding both
                        // versions.
                        var dep = deploymentDevices.FirstOrDefault(x => x.I3D == device.Device.I3D);
                        if (dep == null)
                        {
                            // A null IsSystemCralwerInstalled is treated as false.
                            dep = new DeploymentDevice(device.Device.I3D, device.Device.ShortName, device.Device.DeviceClass, null, device.Device.IsSystemCralwerInstalled ?? false);
                            deploymentDevices.Add(dep);
                        }

                        dep.PackagesVersionsToInstall.Add(ciss.SelectedVersion);
                    }
                }

                foreach (DeploymentDevice device in deploymentDevices)
                {
                    // The versions are copied before Clear so they can be reordered and added back
                    // into the same collection.
                    var versionsToInstall = device.PackagesVersionsToInstall.ToList();
                    device.PackagesVersionsToInstall.Clear();

                    // DistinctBy keeps the first entry per PackageI3D in the order
                    // OrderByVersionDescending returns. For example, if two rows select 2.0 and
                    // 3.1 of the same package, only one of them remains.
                    var orderedList = VersionViewModel.OrderByVersionDescending(versionsToInstall).DistinctBy(x => x.PackageI3D);
                    device.PackagesVersionsToInstall.AddRange(orderedList);
                }
                
                // The full plan is pushed on every change, not a delta. When no row has a selected
                // version, an empty device list is pushed.
                PushData(new InventoryWizardPagePackageDeploymentInformationChanged(
                    deploymentDevices,
                    globalBeforeDeviceWizardEndActions: null,
                    globalAfterDeviceWizardEndActions: null,
                    installationMode: DeploymentInstallationMode.NotSet,
                    ous: null));
            }
        }

        /// <summary>
        /// Collects the applications of every device analysed during the latest activation; it is
        /// emptied at the start of each activation.
        /// </summary>
        public List<AssetManagementApplicationDTO> DevicesApplications { get; set; }

        protected override async Task OnActivateAsync(CancellationToken token)
        {
            // Waits 200 ms before work begins; a cancelled token ends the activation here, before
            // any list is touched.
            await Task.Delay(200, token);
            // SoftwareList is refilled in FillSecurityList, so clearing it keeps a reactivation
            // from doing that twice.
            SoftwareList.Clear();
            DevicesApplications.Clear();
            WorkingState.IsWorking = true;
            var count = 1;
            // Devices are processed one after another, each awaiting the inventory call and then
            // the CVE call.
            foreach (ComplianceListViewModel device in Devices)
            {
                WorkingState.IsWorkingMessage = string.Format(LocalizedStrings.SecurityIssuesViewModel_OnActivate_EsWurden0Von1GeräteAufSicherheitsrisikenGeprüft, count, Devices.Count);
                try
                {
                    var applications = await _browser.GetAllAssetManagementApplication(device.Device.I3D);
                    // A device with no inventory data gets a Result text and no CVE request, and
                    // the loop moves to the next device.
                    if (applications == null || !applications.Data.EmptyIfNull().Any())
                    {
                        device.Result = LocalizedStrings.SecurityIssuesViewModel_OnActivate_KeineSoftwareFürDieSicherheitsanalyseGefunden;
                        continue;
                    }

                    DevicesApplications.AddRange(applications.Data);
                    // The inventory I3D is passed on as BradefenId. The service results are later
                    // matched back to the application through this value.
                    var portalApplications = applications.Data.Select(x => new PortalApplicationDTO {DisplayName = x.DisplayName, Version = x.Version, Publisher = x.Publisher, BradefenId = (int) x.I3D}).ToList();
                    // The inventory applications are sent with their I3D as BradefenId, which lets
                    // each returned issue find its PortalApplicationDTO.
                    var cveSecurityIssues = await _cveSecurityIssueService.GetSecurityIssuesByApplicationList(portalApplications);
                    // A service error shows a message box for this device and skips it; the other
                    // devices are still analysed.
                    if (cveSecurityIssues.IsError)
                    {
                        _messageManager.ShowError(string.Format(LocalizedStrings.SecurityIssuesViewModel_OnActivate_FehlerBeimLadenDerSicherheitsrisiken0Fehler1, Environment.NewLine, cveSecurityIssues.Message),
                            MainRes.DocuBoard, MessageBoxButton.OK, MessageBoxImage.Error);
                        continue;
                    }

                    // Item2 comes from FirstOrDefault and is null if the service returns a
                    // BradefenId that was not sent.
                    device.Issues = cveSecurityIssues.Data.EmptyIfNull().ToList().Select(x => new Tuple<CveSecurityIssueDTO, PortalApplicationDTO>(x, portalApplications.FirstOrDefault(f => f.BradefenId == x.BradefenId))).ToList();
                }
                catch (Exception e)
                {
                    WorkingState.Errors.Add(LocalizedStrings.SecurityIssuesViewModel_OnActivate_FehlerBeimAnalysierenDerSicherheitsrisiken);
                    device.Result = e.Message;
                }

                count++;
            }

            // Grouping runs only after every device has been queried. FillSecurityList catches its
            // own exceptions, so IsWorking is reset afterwards.
            await FillSecurityList(WorkingState, token);
            WorkingState.IsWorking = false;
        }

        /// <summary>
        /// One row per affected application on x64 devices; the x86 list below works the same way.
        /// Their setters are private, so the CollectionChanged subscriptions from the constructor
        /// stay in place.
        /// </summary>
        public BindableCollection<SecurityIssueSoftware> SecurityIssueSoftwares64 { get; private set; }
        public BindableCollection<SecurityIssueSoftware> SecurityIssueSoftwares86 { get; private set; }

        private async Task FillSecurityList(WorkingState progress, CancellationToken token)
        {
            try
            {
                progress.IsWorkingMessage = LocalizedStrings.DatenWerdenAufbereitet;
                // The deployable package catalog, loaded with version lists, becomes the
                // SoftwareList that every row receives for choosing a version.
                var data = await _packageManagerService.GetDeployablePackages(new  DeployablePackageFilter{ LoadVersionList = true});
                if (data.Data != null)
                {
                    foreach (DeployablePackageDTO dep in data.Data)
                    {
                        SoftwareList.Add(new PackageViewModel(dep));
                    }
                }

                // Applications are deduplicated across devices by a hash of publisher, display
                // name and version, then sorted by publisher and name so each one becomes at most
                // one row per bitness.
                var distinct = Devices.Where(x => x.Issues != null).SelectMany(x => x.Issues.Select(f => f.Item2)).DistinctBy(x => DataObjectExtensions.CreateHash(x.Publisher, x.DisplayName, x.Version)).OrderBy(x => x.Publisher).ThenBy(x => x.DisplayName).ToList();
                // The rows are cleared only after the package catalog has loaded, so rows from an
                // earlier activation stay until new rows are built.
                SecurityIssueSoftwares64.Clear();
                SecurityIssueSoftwares86.Clear();
                foreach (PortalApplicationDTO taldaLia in distinct)
                {
                    var applicationHash = DataObjectExtensions.CreateHash(taldaLia.Publisher, taldaLia.DisplayName, taldaLia.Version);
                    // These are the devices that have at least one issue for this application;
                    // their hashes are recomputed from each device's Item2.
                    var list = Devices.Where(x => x.Issues != null).Where(x => x.Issues.Select(f => DataObjectExtensions.CreateHash(f.Item2.Publisher, f.Item2.DisplayName, f.Item2.Version)).Contains(applicationHash)).ToList();
                    // Bitness comes from a substring of SystemType. A device whose SystemType has
                    // neither "x64" nor "x86", or has none, is in neither list, and its issues are
                    // not shown.
                    var list64 = list.Where(x => x.Device.SystemType?.Contains("x64") ?? false).ToList();
                    // A SystemType containing both "x64" and "x86" puts the device in both lists.
                    var list86 = list.Where(x => x.Device.SystemType?.Contains("x86") ?? false).ToList();
                    if (list64.Count > 0)
                    {
                        // Only the CVEs of this application are listed; the same CVE reported by
                        // several devices is listed once per row.
                        var issues = list64.SelectMany(x => x.Issues).Where(x => DataObjectExtensions.CreateHash(x.Item2.Publisher, x.Item2.DisplayName, x.Item2.Version) == applicationHash).Select(x => x.Item1).DistinctBy(x => x.CveEntryId).ToList();
                        // The row receives the application, its deduplicated CVEs, the affected
                        // devices it uses later for the deployment plan, and the shared package
                        // catalog.
                        SecurityIssueSoftwares64.Add(new SecurityIssueSoftware(taldaLia, issues, list64, SoftwareList));
                    }

                    if (list86.Count > 0)
                    {
                        var issues = list86.SelectMany(x => x.Issues).Where(x => DataObjectExtensions.CreateHash(x.Item2.Publisher, x.Item2.DisplayName, x.Item2.Version) == applicationHash).Select(x => x.Item1).DistinctBy(x => x.CveEntryId).ToList();
                        SecurityIssueSoftwares86.Add(new SecurityIssueSoftware(taldaLia, issues, list86, SoftwareList));
                    }
                }
            }
            catch (Exception e)
            {
                // Any failure while building rows is only logged. The lists keep whatever rows
                // were added before the exception, and no message is shown to the user.
                DocuBoardLogging.DocuBoardUiLogger.Error(LocalizedStrings.SecurityIssuesViewModel_FillSecurityList_FehlerBeimFüllenDerSicherheitsrisikenListe, e);
            }
        }

        protected override void OnOtherPagePushData(object sender, IHaveVariableWizardData wizardData)
        {
            // Only device-selection data is handled here; every other wizard data type goes
            // straight to the base handler.
            if (wizardData is InventoryWizardPageDevicesSelected device)
            {
                _userSelectedComplianceDeviceData = device;
                // Each selected device gets a new ComplianceListViewModel that starts checked,
                // with no Issues until the next activation.
                Devices = new BindableCollection<ComplianceListViewModel>(_userSelectedComplianceDeviceData.Devices.Select(x => new ComplianceListViewModel {Device = x, IsChecked = true}));
                // The page is disabled when the selection is empty, so the user cannot open it
                // with no devices.
                IsEnabled = Devices.Count > 0;
            }

            // The base handler runs for every pushed data object, whether it was a device
            // selection or not.
            base.OnOtherPagePushData(sender, wizardData);
        }
    }
}
