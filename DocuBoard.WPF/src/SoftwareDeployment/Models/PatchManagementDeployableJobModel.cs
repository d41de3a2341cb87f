/*
 * Loads and holds the editable view state of one patch-management deployable job: its assigned
 * devices, assigned packages (deployable and WinGet), conditional assignments and paged
 * installation history. Call Initialize before LoadData, because LoadData reads Job, and call
 * LoadData before LoadHistory, because LoadHistory matches devices against the customer list
 * LoadData stores in _customers. LoadData loads the conditional assignments, devices and packages
 * in parallel, then works out IsEditable from the conditional assignments' customers and the
 * caller's customer rights. When the job's InstallationTyp changes, the displayed WinGet version
 * string of each assigned WinGet package whose WinGetPackage.Available is true is switched between
 * the selected and the latest version.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using Castle.Core.Internal;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Helper;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.ConditionalAssignment;
using TaldaLia.Bradefen.WebServices.Entities.WinGet;
using Caliburn.Micro;
using Bradefen.BusinessLogic.DocuBoard;
using Bradefen.Data.WebServices.DocuBoard;
using Bradefen.Data.WebServices.DocuBoard.PackageDeployment.Scheduler;
using Bradefen.Data.WebServices.Sales.Customers;
using Bradefen.Interfaces.DocuBoard.PackageDeployment;
using Bradefen.Interfaces.RMMMonitoring.ConditionalAssignment;
using DocuBoard.Common.Helper;
using DevExpress.Mvvm.Native;
using DeployableJobUpgradeType = Bradefen.Common.DeployableJobUpgradeType;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.Bradefen.Deployment.Scheduler;
using DocuBoard.Contracts.Bradefen.Monitoring;
using DocuBoard.WPF.Helpers;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.Monitoring.Bundle.BundleAssignment.Entities;
using DocuBoard.WPF.Views.SoftwareDeployment.Entities;
using Zenvirix.MVVM.Util.Util.Extensions;
using PatchManagementDeployableJobAssignedPackages = DocuBoard.WPF.Views.SoftwareDeployment.Entities.PatchManagementDeployableJobAssignedPackages;

namespace DocuBoard.WPF.Views.SoftwareDeployment.Models;

public class PatchManagementDeployableJobModel : PropertyChangedBase
{
    private readonly IPackageSchedulerService _packageSchedulerService;
    private readonly IAssetManagementServerService _assetManagementServerService;
    private readonly IPackageManagerService _packageManagerService;
    private readonly IMonConditionalAssignmentService _conditionalAssignmentService;
    private readonly ICustomerService _customerService;
    /// <summary>
    /// Stores the services only; no data is requested until LoadData or LoadHistory runs.
    /// </summary>
    public PatchManagementDeployableJobModel(IPackageSchedulerService packageSchedulerService, IAssetManagementServerService assetManagementServerService,
        IPackageManagerService packageManagerService, IMonConditionalAssignmentService conditionalAssignmentService, ICustomerService customerService)
    {
        _packageSchedulerService = packageSchedulerService;
        _assetManagementServerService = assetManagementServerService;
        _packageManagerService = packageManagerService;
        _conditionalAssignmentService = conditionalAssignmentService;
        _customerService = customerService;
    }
    private bool _isLoading;
    private ObservableCollection<PatchManagementDeployableJobAssignedDeviceModel> _assignedDevices;
    private ObservableCollection<MonConditionalAssignment> _conditionalAssignments;
    private ObservableCollection<PatchManagementDeployableJobAssignedPackageModel> _assignedPackages;
    private PatchManagementDeployableJob _job;

    /// <summary>
    /// Customer previews that have asset management entries, filled once by LoadData and read by
    /// the device task and by LoadHistory to attach a customer to each device; it stays null until
    /// LoadData gets past the I3D == 0 check.
    /// </summary>
    private Result<List<CustomerPreviewDTO>> _customers;
    
    private ObservableCollection<PatchManagementDeployableJobHistoryModel> _history;
    private bool _isEditable;
    /// <summary>
    /// Holds the very list instance passed to LoadData, so entries that LoadData appends to it also
    /// show up through GetAllowedCustomerI3Ds.
    /// </summary>
    private List<int> _allowedCustomerI3Ds;
    
    /// <summary>
    /// Returns this so creation and initialization can be chained; it subscribes to
    /// Job.PropertyChanged so that later InstallationTyp edits refresh WinGet version strings, and
    /// it resets IsEditable to true until LoadData recalculates it.
    /// </summary>
    public PatchManagementDeployableJobModel Initialize(PatchManagementDeployableJob job)
    {
        IsEditable = true;
        Job = job;
        Job.PropertyChanged += OnJobPropertyChanged;
        return this;
    }

    public PatchManagementDeployableJob Job
    {
        get => _job;
        set => Set(ref _job, value);
    }

    public ObservableCollection<PatchManagementDeployableJobAssignedPackageModel> AssignedPackages
    {
        get => _assignedPackages;
        private set => Set(ref _assignedPackages, value);
    }

    public ObservableCollection<PatchManagementDeployableJobHistoryModel> History
    {
        get => _history;
        private set => Set(ref _history, value);
    }

    public ObservableCollection<MonConditionalAssignment> ConditionalAssignments
    {
        get => _conditionalAssignments;
        set => Set(ref _conditionalAssignments, value);
    }
    public ObservableCollection<PatchManagementDeployableJobAssignedDeviceModel> AssignedDevices
    {
        get => _assignedDevices;
        set => Set(ref _assignedDevices, value);
    }

    /// <summary>
    /// Set by LoadData once loading finishes, including the I3D == 0 case, so later calls return at
    /// once and leave the loaded collections untouched.
    /// </summary>
    public bool DataLoaded { get; set; }
    public bool IsLoading
    {
        get => _isLoading;
        set => Set(ref _isLoading, value);
    }

    public bool IsEditable
    {
        get => _isEditable;
        set => Set(ref _isEditable, value);
    }

    public List<int> GetAllowedCustomerI3Ds()
    {
        return _allowedCustomerI3Ds;
    }
    
    /// <summary>
    /// Fills the devices, packages and conditional assignments, sets IsEditable, then loads history
    /// page 0; hasGlobalCustomerRight and allowedCustomerI3Ds only decide editability.
    /// </summary>
    public async Task LoadData(bool hasGlobalCustomerRight, List<int> allowedCustomerI3Ds)
    {
        // Stored before the DataLoaded check, so a repeated call still replaces the list returned
        // by GetAllowedCustomerI3Ds even though nothing is reloaded.
        _allowedCustomerI3Ds = allowedCustomerI3Ds;
        if (DataLoaded)
        {
            return;
        }
        // IsLoading stays true for the whole block and goes back when the helper is disposed, also
        // on the early returns.
        using (IsLoadingHelper.Set(x => IsLoading = x))
        {
            AssignedDevices = new ObservableCollection<PatchManagementDeployableJobAssignedDeviceModel>();
            AssignedPackages = new ObservableCollection<PatchManagementDeployableJobAssignedPackageModel>();
            ConditionalAssignments = new ObservableCollection<MonConditionalAssignment>();
            // A job with I3D 0 gets empty collections and is marked loaded; the return leaves the
            // method, so no service is called and LoadHistory is not run.
            if (Job.I3D == 0)
            {
                DataLoaded = true;
                return;
            }

            // Started here but not awaited; the task runs alongside the device and package loads
            // and is awaited in the Task.WhenAll below.
            var conditionalAssignments = _conditionalAssignmentService.GetMonConditionalAssignments(new MonConditionalAssignmentFilter
            {
                ParentObjectI3Ds = Job.I3D.ObjectToList(),
                ParentObjectType = MonConditionalAssignmentParentType.DeployableJob,
            });
            
            // Awaited before the device task starts, because that task looks up each device's
            // customer in _customers.
            _customers = await _customerService.SearchCustomersWithAssetManagementEntrys(string.Empty);

            // Runs on a thread-pool thread; each insertion into AssignedDevices is sent to the UI
            // dispatcher because the collection is created and bound on the UI thread.
            var assignedDevicesTask = Task.Run(async () =>
            {
                var assignedDevices = await _packageSchedulerService.GetDeployableJobAssignedObjectsByFilter(new PatchManagementDeployableJobAssignedObjectFilter
                {
                    JobI3Ds = Job.I3D.ObjectToList()
                });
                // With no assigned objects the task ends and AssignedDevices stays empty.
                if (assignedDevices.Data.IsNullOrEmpty())
                {
                    return;
                }

                // One request fetches the tree information of every assigned object at once, and
                // the loop below matches it by ObjectI3D.
                var deviceTreeInformation = await _assetManagementServerService
                    .GetAssetManagementDeviceTreeInformation(new AssetManagementDeviceTreeInformationFilter
                    {
                        I3Ds = assignedDevices.Data.Select(x => x.ObjectI3D).ToList()
                    });
                
                foreach (var assignedDevice in assignedDevices.Data)
                {
                    Application.Current.Dispatcher.Invoke(() =>
                    {
                        var device = deviceTreeInformation.Data.FirstOrDefault(x => x.I3D == assignedDevice.ObjectI3D);
                        // Assigned objects with no matching device information are left out, while
                        // a device whose customer is not in _customers is still added with a null
                        // customer.
                        if (device != null)
                        {
                            // AddSorted keeps the list ordered by Device.ShortName as each device
                            // arrives, so the order does not depend on the order the service
                            // returned.
                            AssignedDevices.AddSorted(new PatchManagementDeployableJobAssignedDeviceModel(new PatchManagementDeployableJobAssignedObject(assignedDevice),
                                device,_customers.Data.FirstOrDefault(y=> y.I3D == device?.CustomerI3D)), 
                                x => x.Device.ShortName);
                        }
                    });
                }
            });

            // Waits for packages, conditional assignments and devices together; LoadPackages
            // starts here, so all three requests overlap.
            await Task.WhenAll(new List<Task>
            {
                LoadPackages(),
                conditionalAssignments,
                assignedDevicesTask
            });

            // Reading Result here does not block, since Task.WhenAll has already completed the
            // task; assignments are wrapped and sorted by Name.
            ConditionalAssignments = conditionalAssignments.Result.Select(x => new MonConditionalAssignment(x))
                .OrderBy(x => x.Name).ToObservableCollection();
            if (ConditionalAssignments.Any(customer => customer.CustomerI3D.HasValue))
            {
                // Only customers named by an assignment are checked for asset management entries.
                var customerPermissions = await _customerService.CheckCustomerForAssetManagementEntries(ConditionalAssignments
                    .Where(customer => customer.CustomerI3D.HasValue).Select(customer => customer.CustomerI3D.Value).ToList());

                // Customers without asset management entries count as allowed; AddRange extends
                // the caller's list, which is the same instance kept in _allowedCustomerI3Ds,
                // while the Distinct copy on the next line replaces only the local variable.
                allowedCustomerI3Ds.AddRange(customerPermissions.Data.Where(customer => customer.hasEntries == false)
                    .Select(customer => customer.customerI3D));

                allowedCustomerI3Ds = allowedCustomerI3Ds.Distinct().ToList();
            }
            
            // With no assignments or with the global right, every assignment needs either no
            // customer or an allowed customer, and an empty list yields true. Otherwise every
            // assignment must name an allowed customer: assignments for customers 5 and 7 with
            // allowed {5} give false, with allowed {5, 7} true, and one without a customer makes
            // it false.
            IsEditable = !ConditionalAssignments.Any() || hasGlobalCustomerRight
                ? ConditionalAssignments.All(assignment =>
                    assignment.CustomerI3D.HasValue == false ||
                    allowedCustomerI3Ds.Contains(assignment.CustomerI3D.Value))
                : ConditionalAssignments.All(assignment => assignment.CustomerI3D.HasValue) &&
                  ConditionalAssignments.All(assignment => allowedCustomerI3Ds.Contains(assignment.CustomerI3D.GetValueOrDefault(-1)));

            DataLoaded = true;
        }

        // Runs outside the loading block because LoadHistory sets IsLoading itself.
        await LoadHistory(0);
    }

    /// <summary>
    /// Splits the job's assigned package rows into portal package, own package and WinGet package
    /// references, fetches packages and versions for each kind in parallel, then adds one model per
    /// matched row to AssignedPackages.
    /// </summary>
    private async Task LoadPackages()
    {
        var assignedPackages = await _packageSchedulerService.GetDeployableJobAssignedPackagesOverviewByFilter(new PatchManagementDeployableJobAssignedPackagesFilter
        {
            DeployableJobI3Ds = Job.I3D.ObjectToList(),
            OverwriteWithLatestPackageVersion = Job.InstallationTyp == DeployableJobInstallationTyp.LatestOnly != false
        });
        
        if (assignedPackages.Data.IsNullOrEmpty())
        {
            return;
        }
        var allPackages = new List<DeployablePackageDTO>();
        var allWinGetPackages = new List<WinGetPackageDTO>();
        var packagePortalI3Ds = assignedPackages.Data.Where(x => x.PackagePortalI3D.HasValue).Select(x => x.PackagePortalI3D).ToList();
        var packageI3Ds = assignedPackages.Data.Where(x => x.PackageI3D.HasValue).Select(x => x.PackageI3D.Value).ToList();
        var winGetPackageI3Ds = assignedPackages.Data.Where(x => x.WinGetPackageI3D.HasValue).Select(x => x.WinGetPackageI3D.Value).ToList();
        // Each fetch runs only when it has IDs; otherwise Task.CompletedTask stands in so the
        // Task.WhenAll below still gets a task and no request with an empty filter is made.
        var packages = packagePortalI3Ds.Any() ? Task.Run(async () =>
        {
            var packages = await _packageManagerService.GetDeployablePackages(new DeployablePackageFilter
            {
               PortalI3Ds = packagePortalI3Ds,
               WithHidden = true
            });
            // Both the portal and own-ID package tasks write to allPackages at the same time, so
            // the lock serializes AddRange; each WinGet list has a single writer and is not
            // locked.
            lock (allPackages)
            {
                allPackages.AddRange(packages.Data);
            }
        }) : Task.CompletedTask;
        
        var packagesWithI3D = packageI3Ds.Any() ? Task.Run(async () =>
        {
            var packages = await _packageManagerService.GetDeployablePackages(new DeployablePackageFilter
            {
               PackageI3Ds = packageI3Ds,
               WithHidden = true
            });
            lock (allPackages)
            {
                allPackages.AddRange(packages.Data);
            }
        }) : Task.CompletedTask;
        
        var winGetPackages = winGetPackageI3Ds.Any() ? Task.Run(async () =>
        {
            var packages = await _packageManagerService.GetWinGetPackages(new WinGetPackageFilter
            {
                I3Ds = winGetPackageI3Ds
            });
            allWinGetPackages.AddRange(packages.Data);
        }) : Task.CompletedTask;
        
        var allVersions = new List<DeployablePackageVersionDTO>();
        var allWinGetPackageVersions = new List<WinGetPackageVersionDTO>();
        // Every version of every assigned WinGet package, from which the highest version per
        // package is picked below.
        var allVersionsFromAllPackages = new List<WinGetPackageVersionDTO>();
        
        var versionPortalI3Ds = assignedPackages.Data.Where(x => x.VersionPortalI3D.HasValue).Select(x => x.VersionPortalI3D).ToList();
        var ownVersionI3Ds = assignedPackages.Data.Where(x => x.VersionI3D.HasValue).Select(x => x.VersionI3D.Value).ToList();
        var winGetPackageVersionI3Ds = assignedPackages.Data.Where(x => x.WinGetVersionI3D.HasValue).Select(x => x.WinGetVersionI3D.Value).ToList();
        
        var packageVersionsPortalTask = versionPortalI3Ds.Any() ? Task.Run(async () =>
        {
            var versions = await _packageManagerService.GetDeployablePackageVersionsByFilter(new DeployablePackageVersionFilter
            {
                PackageVersionPortalI3Ds = versionPortalI3Ds,
            });

            // The portal and own-ID version tasks share allVersions, hence the lock.
            lock (allVersions)
            {
                allVersions.AddRange(versions.Data);
            }
        }) : Task.CompletedTask;
        
        var packageVersionsTask = ownVersionI3Ds.Any() ? Task.Run(async () =>
        {
            var versions = await _packageManagerService.GetDeployablePackageVersionsByFilter(new DeployablePackageVersionFilter
            {
                PackageVersionI3Ds = ownVersionI3Ds,
            });

            lock (allVersions)
            {
                allVersions.AddRange(versions.Data);
            }
        }) : Task.CompletedTask;
        
        var winGetPackageVersionsTask = winGetPackageVersionI3Ds.Any() ?Task.Run(async () =>
        {
            var versions = await _packageManagerService.GetWinGetPackageVersions(new WinGetPackageVersionFilter
            {
                I3Ds = winGetPackageVersionI3Ds,
            });

            allWinGetPackageVersions.AddRange(versions.Data);
        }) : Task.CompletedTask;
        
        // Fetches by package rather than by version so the latest version can be found even when a
        // row names no WinGet version.
        var winGetPackageVersionsFromAllPackagesTask = winGetPackageI3Ds.Any() ?Task.Run(async () =>
        {
            var versions = await _packageManagerService.GetWinGetPackageVersions(new WinGetPackageVersionFilter
            {
                PackageI3Ds = winGetPackageI3Ds,
            });

            allVersionsFromAllPackages.AddRange(versions.Data);
        }) : Task.CompletedTask;

        await Task.WhenAll(packages, packagesWithI3D, winGetPackages, packageVersionsPortalTask, packageVersionsTask, winGetPackageVersionsTask, winGetPackageVersionsFromAllPackagesTask);
        foreach (var assignedPackage in assignedPackages.Data)
        {
            // A row with a portal package ID is matched by PortalI3D and its own PackageI3D is
            // ignored; only rows without one match on I3D. The version lookup below follows the
            // same rule.
            var package = allPackages.FirstOrDefault(x => assignedPackage.PackagePortalI3D.HasValue
                ? assignedPackage.PackagePortalI3D == x.PortalI3D
                : assignedPackage.PackageI3D == x.I3D);
            if (package != null)
            {
                var pkg = new PatchManagementDeployableJobAssignedPackageModel
                {
                    Package = package,
                    Version = allVersions.FirstOrDefault(x => assignedPackage.VersionPortalI3D.HasValue
                        ? assignedPackage.VersionPortalI3D == x.PortalI3D
                        : assignedPackage.VersionI3D == x.I3D),
                    AssignedPackage = new PatchManagementDeployableJobAssignedPackages(assignedPackage)
                };
                AssignedPackages.Add(pkg);
            }

            var winGetPackage = allWinGetPackages.FirstOrDefault(x => x.I3D == assignedPackage.WinGetPackageI3D);
            // Handled apart from the deployable package check, so a row that matches both kinds
            // adds two models.
            if (winGetPackage != null)
            {
                // Rows without a matching WinGet version, such as a null WinGetVersionI3D, get a
                // placeholder whose Version is the localized latest-version text.
                var selectedVersion = allWinGetPackageVersions.FirstOrDefault(x => x.I3D == assignedPackage.WinGetVersionI3D) ??
                                    new WinGetPackageVersionDTO
                                    {
                                        Version = LocalizedStrings.WinGetCatalog_LatestVersion
                                    };

                // Versions sort numerically, so 1.10.0 ranks above 1.9.2; strings Version.TryParse
                // rejects, such as a bare 5, rank as 0.0 and only win when nothing parses.
                var latestVersion = allVersionsFromAllPackages.Where(x => x.PackageI3D == assignedPackage.WinGetPackageI3D)
                    .OrderByDescending(x => Version.TryParse(x.Version, out var result) ? result : new Version(0, 0)).FirstOrDefault() ??
                                          new WinGetPackageVersionDTO
                                          {
                                              Version = LocalizedStrings.WinGetCatalog_LatestVersion
                                          };
                var pkg = new PatchManagementDeployableJobAssignedPackageModel
                {
                    WinGetPackage = winGetPackage,
                    SelectedWinGetPackageVersion = selectedVersion,
                    LatestWinGetPackageVersion = latestVersion,
                    WinGetPackageVersionString = Job.InstallationTyp == DeployableJobInstallationTyp.SelectedVersion
                        ? selectedVersion.Version
                        : latestVersion.Version,
                    AssignedWinGetPackage = new PatchManagementDeployableJobAssignedPackages(assignedPackage)
                };
                AssignedPackages.Add(pkg);
            }
        }
    }

    /// <summary>
    /// Replaces History with one page of at most 200 installation history rows and resolves each
    /// row's device, customer, package and version for display.
    /// </summary>
    public async Task LoadHistory(int pageIndex)
    {
        using (IsLoadingHelper.Set(x => IsLoading = x))
        {
            History = new ObservableCollection<PatchManagementDeployableJobHistoryModel>();
            // Like LoadData, a job with I3D 0 has no history, and History stays an empty
            // collection.
            if (Job.I3D == 0)
            {
                return;
            }

            int batchSize = 200;
            var installHistory =
                await _packageSchedulerService.GetDeployableJobInstallationHistoriesByFilter(
                    new PatchManagementDeployableJobInstallationHistoryFilter
                    {
                        JobI3Ds = Job.I3D.ObjectToList(),
                        Offset = pageIndex * batchSize,
                        Size = batchSize
                    });

            if (installHistory.Data.IsNullOrEmpty())
            {
                return;
            }

            History.Clear();


            var devices = new List<AssetManagementDeviceTreeInformationDTO>();
            // Distinct device IDs are requested 500 at a time, so 1200 devices need three
            // requests.
            foreach (var batch in installHistory.Data.Select(x => x.DeviceI3D).Distinct().Batch(500))
            {
                var devs = await _assetManagementServerService.GetAssetManagementDeviceTreeInformation(new AssetManagementDeviceTreeInformationFilter
                {
                    I3Ds = batch
                });
                devices.AddRange(devs.Data);
            }
            
            var versions = await _packageManagerService.GetDeployablePackageVersionsByFilter(new DeployablePackageVersionFilter
            {
                PackageVersionI3Ds = installHistory.Data.Select(x => x.VersionI3D.GetValueOrDefault()).Distinct().ToList()
            });

            var versionI3Ds = await _packageManagerService.GetDeployablePackageVersionsByFilter(new DeployablePackageVersionFilter
            {
                PackageVersionPortalI3Ds = installHistory.Data.Select(x => x.VersionPortalI3D).Distinct().ToList()
            });
            
            var allVersions = versions.Data;
            // The own-ID and portal-ID results are merged into one list that the lookup below
            // searches by either kind of ID.
            allVersions.AddRange(versionI3Ds.Data);
            allVersions = allVersions.ToList();

            // Packages are requested through the versions found, so a history row whose version
            // was not returned gets no package.
            var packages = await _packageManagerService.GetDeployablePackages(new DeployablePackageFilter
            {
                PackageI3Ds = allVersions.Select(x => x.PackageI3D).Distinct().ToList(),
                WithHidden = true
            });

            var winGetPackages = await _packageManagerService.GetWinGetPackages(new WinGetPackageFilter
            {
                I3Ds = installHistory.Data.Select(x => x.WinGetPackageI3D.GetValueOrDefault()).Distinct().ToList()
            });
            
            var winGetPackageVersions = await _packageManagerService.GetWinGetPackageVersions(new WinGetPackageVersionFilter
            {
                I3Ds = installHistory.Data.Select(x => x.WinGetPackageVersionI3D.GetValueOrDefault()).Distinct().ToList()
            });
            
            foreach (var installationHistory in installHistory.Data)
            {
                var device = devices.FirstOrDefault(y => y.I3D == installationHistory.DeviceI3D);

                var customer = _customers.Data.FirstOrDefault(x => x.I3D == device?.CustomerI3D);

                // A version matches on its own I3D or on a non-null PortalI3D equal to the row's
                // portal version ID.
                var version =
                    allVersions.FirstOrDefault(x =>
                        x.I3D == installationHistory.VersionI3D || (x.PortalI3D != null && x.PortalI3D == installationHistory.VersionPortalI3D));

                var package = packages.Data.FirstOrDefault(x => x.I3D == version?.PackageI3D);

                var winGetPackage = winGetPackages.Data.FirstOrDefault(x => x.I3D == installationHistory.WinGetPackageI3D);

                var winGetVersion = winGetPackageVersions.Data.FirstOrDefault(x => x.I3D == installationHistory.WinGetPackageVersionI3D);
                
                // For rows that had nothing to upgrade, the WinGet columns are replaced by the
                // localized all-packages text and the latest-version text, followed by the
                // original WinGet package name in parentheses when one was found.
                if (new[]
                    {
                        DeployableJobUpgradeType.NothingToUpgrade, DeployableJobUpgradeType.AlreadyLatestVersionInstalled
                    }.Contains(installationHistory.UpgradeStatus))
                {
                    var packageText = "";
                    if (winGetPackage != null)
                    {
                        packageText = " (" + winGetPackage.PackageName + ")";
                    }

                    winGetPackage = new WinGetPackageDTO
                    {
                        PackageName = LocalizedStrings.DeploymentJobHistory_AllPackagesOnDevice,
                    };

                    winGetVersion = new WinGetPackageVersionDTO
                    {
                        Version = LocalizedStrings.DeploymentJobHistory_LatestVersion + " " + packageText,
                    };
                }
                
                // A row whose device has no matching customer is hidden and not shown in History.
                if (customer == null)
                {
                    continue;
                }
                else
                {
                    History.Add(new PatchManagementDeployableJobHistoryModel(new PatchManagementDeployableJobInstallationHistory(installationHistory),
                        device, customer, version, package, winGetPackage, winGetVersion));
                }
            }
        }
    }

    /// <summary>
    /// Reacts only to InstallationTyp changes; other property changes on the job are ignored.
    /// </summary>
    private void OnJobPropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(Job.InstallationTyp))
        {
            OnInstallationTypChanged();
        }
    }

    private void OnInstallationTypChanged()
    {
        // Guards calls that come before LoadData has created AssignedPackages.
        if (Job == null || AssignedPackages == null)
        {
            return;
        }

        // Only rows with an available WinGet package are updated; deployable package rows and
        // unavailable WinGet rows keep their current text.
        foreach (var package in AssignedPackages.Where(x => x.WinGetPackage?.Available == true))
        {
            package.WinGetPackageVersionString = Job.InstallationTyp == DeployableJobInstallationTyp.SelectedVersion
                ? package.SelectedWinGetPackageVersion.Version
                : package.LatestWinGetPackageVersion.Version;
        }
    }
}
