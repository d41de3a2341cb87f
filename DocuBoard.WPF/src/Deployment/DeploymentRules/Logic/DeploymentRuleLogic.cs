/*
 * Decides, for one device and one package, whether a newer package version is ordered, denied or
 * left undecided, based on one customer's deployment rules. Initialize loads the rules, the
 * rule-to-package and rule-to-OU links, AD OUs and computers, and custom OUs with their device
 * sets into notifying list properties. It runs independent loads in parallel and starts the
 * assignment loads only after the rules and custom OUs are in. ApplyDeploymentLogic waits until
 * that load has finished. It then narrows the rules by package, device class and the device's AD
 * or custom OU membership, and lets the lowest-SortOrder rule's package condition pick the result
 * and version.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Monitoring.Helper;
using DocuBoard.BL.VariableWizard.Actions.Deployment.WithDomain;
using DocuBoard.BL.VariableWizard.WizardData.Deployment.Version;
using DocuBoard.Common.Extensions;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.Bradefen.Deployment.DeploymentRules;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.Deployment.DeploymentRules.Entities;
using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Util.Extensions;
using Bradefen.Interfaces.DocuBoard.PackageDeployment.DeploymentRules;
using Bradefen.Data.WebServices.DocuBoard;
using Bradefen.Data.WebServices.DocuBoard.PackageDeployment.DeploymentRules;

namespace DocuBoard.WPF.Views.Deployment.DeploymentRules.Logic;

public class DeploymentRuleLogic: PropertyChangedBase
{
    /// <summary>
    /// False from the start of Initialize until every loader it started has finished.
    /// ApplyDeploymentLogic polls this flag, so a call made before Initialize has ever run keeps
    /// waiting until an Initialize completes.
    /// </summary>
    private bool _isInitialized       = false;
    private readonly IAssetManagementAdServerService _adService;
    private readonly IDeploymentRuleService _deploymentRuleService;
    private readonly IMessageManager _messageManager;
    private readonly IAssetMangementOrgUnitServerService _orgUnitService;

    private List<AssetManagementADComputerDTO>                             _adComputers;
    private List<AssetManagementADOrganizationalUnitDTO>                   _adOus;
    /// <summary>
    /// Customer id set by Initialize and read by every loader while it runs.
    /// </summary>
    private int                                                            _customerI3D;
    private List<AssetManagementOrgUnitItemsDTO>                           _customOuAssignments;
    private List<AssetManagementOrgUnitDTO>                                _customOus;
    private List<DeploymentRule>                                           _deploymentRules;
    private List<OuToDeploymentRuleAssignment>                             _ouToDeploymentRuleAssignments;
    private List<PackageToDeploymentRuleAssignment>                        _packageToDeploymentRuleAssignments;
    
    /// <summary>
    /// Each list property below is replaced as a whole by the loaders and raises a change
    /// notification on set. None is mutated in place here, and each one holds a list, possibly
    /// empty, once Initialize has finished.
    /// </summary>
    public List<DeploymentRule> DeploymentRules
    {
        get => _deploymentRules;
        set
        {
            _deploymentRules = value;
            NotifyOfPropertyChange(nameof(DeploymentRules));
        }
    }
    
    public List<OuToDeploymentRuleAssignment> OuToDeploymentRuleAssignments
    {
        get => _ouToDeploymentRuleAssignments;
        set
        {
            _ouToDeploymentRuleAssignments = value;
            NotifyOfPropertyChange(nameof(OuToDeploymentRuleAssignments));
        }
    }
    
    public List<PackageToDeploymentRuleAssignment> PackageToDeploymentRuleAssignments
    {
        get => _packageToDeploymentRuleAssignments;
        set
        {
            _packageToDeploymentRuleAssignments = value;
            NotifyOfPropertyChange(nameof(PackageToDeploymentRuleAssignments));
        }
    }

    public List<AssetManagementOrgUnitDTO> CustomOus
    {
        get => _customOus;
        set
        {
            _customOus = value;
            NotifyOfPropertyChange(nameof(CustomOus));
        }
    }
    
    public List<AssetManagementOrgUnitItemsDTO> CustomOuAssignments
    {
        get => _customOuAssignments;
        set
        {
            _customOuAssignments = value;
            NotifyOfPropertyChange(nameof(CustomOuAssignments));
        }
    }

    public List<AssetManagementADOrganizationalUnitDTO> AdOus
    {
        get => _adOus;
        set
        {
            _adOus = value;
            NotifyOfPropertyChange(nameof(AdOus));
        }
    }
    
    public List<AssetManagementADComputerDTO> AdComputers
    {
        get => _adComputers;
        set
        {
            _adComputers = value;
            NotifyOfPropertyChange(nameof(AdComputers));
        }
    }

    /// <summary>
    /// Resolves the four services from the Caliburn.Micro IoC container, so the container must be
    /// configured before this object is constructed.
    /// </summary>
    public DeploymentRuleLogic()
    {
        _adService             = IoC.Get<IAssetManagementAdServerService>();
        _deploymentRuleService = IoC.Get<IDeploymentRuleService>();
        _messageManager        = IoC.Get<IMessageManager>();
        _orgUnitService        = IoC.Get<IAssetMangementOrgUnitServerService>();
    }

    public async Task Initialize(int customerI3D)
    {
        // Reset first so that a repeated Initialize makes ApplyDeploymentLogic wait again while
        // the lists are being reloaded.
        _isInitialized = false;

        _customerI3D = customerI3D;

        // load data
        var deploymentRules = LoadDeploymentRules();
        // Neither load is awaited here, so both run concurrently with the AD loads started just
        // below.
        var customOus       = LoadCustomOus();

        // custom ou assignments must load after custom ous, other must load after deployment rules
        // however they are independant from each other
        var taskBundle = new List<Task>
        {
            LoadAdOus(),
            LoadAdComputers()
        };
        
        // Both must finish before the branch: it reads DeploymentRules, and
        // LoadCustomOuAssignments reads CustomOus.
        await Task.WhenAll(deploymentRules, customOus);

        // With no rules no assignment can matter, so the three assignment lists are set empty
        // without calling the services.
        if (DeploymentRules.Count > 0)
        {
            taskBundle.Add(LoadCustomOuAssignments());
            taskBundle.Add(LoadOuAssignments(DeploymentRules));
            taskBundle.Add(LoadPackageAssignments(DeploymentRules));
        }
        else
        {
            CustomOuAssignments              = new List<AssetManagementOrgUnitItemsDTO>();
            OuToDeploymentRuleAssignments    = new List<OuToDeploymentRuleAssignment>();
            PackageToDeploymentRuleAssignments = new List<PackageToDeploymentRuleAssignment>();
        }
        
        // blocking other rule logic until finished
        await Task.WhenAll(taskBundle);

        // Reached only when every task in the bundle has completed without throwing.
        _isInitialized = true;
    }
    
    private async Task LoadDeploymentRules()
    {
        // The filter requests only this customer's rules, and each returned DTO is wrapped in a
        // DeploymentRule.
        var rulesResult = await _deploymentRuleService.GetDeploymentRules(new DeploymentRuleFilter
        {
            CustomerI3Ds = _customerI3D.ObjectToList()
        });

        // On failure the user sees the service message and an empty list is stored, which makes
        // Initialize skip the assignment loads.
        if (rulesResult.IsError)
        {
            _messageManager.ShowError(
                string.Format(LocalizedStrings
                    .DeploymentRuleConfigurationViewModel_LoadDeploymentRules_BeimLadenDerRegelnIstFolgenderFehlerAufgetreten01,
                    Environment.NewLine, rulesResult.Message), LocalizedStrings.Error);

            DeploymentRules = new List<DeploymentRule>();

            return;
        }

        DeploymentRules = new List<DeploymentRule>(rulesResult.Data.Select(x => new DeploymentRule(x))).ToList();
    }

    private async Task LoadAdOus()
    {
        // The service call runs on a thread-pool thread, and the list is taken from Data.Result.
        var ouResult = await Task.Run(() => _adService.GetAllAssetManagementAdOrganizationalUnitsByCustomer(_customerI3D));
        
        if (ouResult.IsError)
        {
            _messageManager.ShowError(
                string.Format(LocalizedStrings
                    .DeploymentRuleConfigurationViewModel_LoadAdOus_BeimLadenDerActiveDirectoryOrganisationseinheitenIstFolgenderFehlerAufgetreten01,
                    Environment.NewLine, ouResult.Message), LocalizedStrings.Error);

            AdOus = new List<AssetManagementADOrganizationalUnitDTO>();
            
            return;
        }

        AdOus = ouResult.Data.Result.ToList();
    }
    
    private async Task LoadAdComputers()
    {
        var computerResult = await _adService.GetAllAssetManagementAdComputerByCustomer(_customerI3D);
        
        if (computerResult.IsError)
        {
            _messageManager.ShowError(
                string.Format(LocalizedStrings
                    .DeploymentRuleConfigurationViewModel_LoadAdOus_BeimLadenDerActiveDirectoryOrganisationseinheitenIstFolgenderFehlerAufgetreten01,
                    Environment.NewLine, computerResult.Message), LocalizedStrings.Error);

            AdComputers = new List<AssetManagementADComputerDTO>();

            return;
        }

        // A success without Data still yields an empty list, so the DeviceI3D lookup in
        // ApplyDeploymentLogic never sees null.
        AdComputers = computerResult.Data?.ToList() ?? new List<AssetManagementADComputerDTO>();
    }

    private async Task LoadCustomOus()
    {
        var ouResult = await Task.Run(() => _orgUnitService.GetAllOrgUnitsFromCustomer(_customerI3D));
        // Unlike the other loaders, no error is shown here; a missing Data gives an empty list.
        CustomOus = ouResult.Data?.ToList() ?? new List<AssetManagementOrgUnitDTO>();
    }
    
    private async Task LoadCustomOuAssignments()
    {
        // Without custom OUs there are no device sets to fetch, so no requests are made.
        if (CustomOus == null || CustomOus.Count == 0)
        {
            CustomOuAssignments = new List<AssetManagementOrgUnitItemsDTO>();

            // nothing to load
            return;
        }
        
        // One request per custom OU, all running concurrently; for three OUs, three
        // GetItemsFromOrgUnit calls are awaited together.
        var tasks = CustomOus.Select(x => LoadCustomOuSetOrgUnitI3D(x.I3D)).ToList();

        await Task.WhenAll(tasks);

        // Results stay in CustomOus order, and OUs whose response had no Data are dropped.
        CustomOuAssignments = tasks.Select(x => x.Result).Where(x => x != null).ToList();
    }

    private async Task<AssetManagementOrgUnitItemsDTO> LoadCustomOuSetOrgUnitI3D(int ouI3D)
    {
        var res = await Task.Run(() => _orgUnitService.GetItemsFromOrgUnit(ouI3D));

        if (res.Data == null)
        {
            return null;
        }

        // The item set is tagged with the OU id it was requested for, because ApplyDeploymentLogic
        // maps a device's item sets back to custom OUs through UnitI3D.
        res.Data.UnitI3D = ouI3D;

        return res.Data;
    }

    private async Task LoadOuAssignments(List<DeploymentRule> rules)
    {
        if (rules.Count == 0)
        {
            OuToDeploymentRuleAssignments = new List<OuToDeploymentRuleAssignment>();
            
            // nothing to load
            return;
        }
        
        // Only the links of the loaded rules are requested, by rule id.
        var ouAssignments = await _deploymentRuleService.GetOuToDeploymentRuleAssignments(new OuToDeploymentRuleAssignmentFilter
        {      
            RuleI3Ds = rules.Select(x => x.I3D).ToList() 
        });
        
        if (ouAssignments.IsError)
        {
            _messageManager.ShowError(
                string.Format(LocalizedStrings
                    .DeploymentRuleConfigurationViewModel_LoadOuAssignments_BeimLadenDerZuweisungenDerOrganisationseinheitenZuDenRegelnIstFolgenderFehlerAufgetreten01,
                    Environment.NewLine, ouAssignments.Message), LocalizedStrings.Error);
            
            OuToDeploymentRuleAssignments = new List<OuToDeploymentRuleAssignment>();

            return;
        }

        OuToDeploymentRuleAssignments = ouAssignments.Data.Select(x => new OuToDeploymentRuleAssignment(x)).ToList();
    }
    
    private async Task LoadPackageAssignments(List<DeploymentRule> rules)
    {
        if (rules.Count == 0)
        {
            PackageToDeploymentRuleAssignments = new List<PackageToDeploymentRuleAssignment>();
            
            // nothing to load
            return;
        }
        
        // Same request pattern as the OU links: the filter lists the ids of the loaded rules.
        var assignments = await _deploymentRuleService.GetPackageToDeploymentRuleAssignments(new PackageToDeploymentRuleAssignmentFilter
        {      
            RuleI3Ds = rules.Select(x => x.I3D).ToList() 
        });
        
        if (assignments.IsError)
        {
            _messageManager.ShowError(
                string.Format(LocalizedStrings
                    .DeploymentRuleConfigurationViewModel_LoadPackageAssignments_BeimLadenDerZuweisungenDerPaketeZuDenRegelnIstFolgenderFehlerAufgetreten01,
                    Environment.NewLine, assignments.Message), LocalizedStrings.Error);
            
            PackageToDeploymentRuleAssignments = new List<PackageToDeploymentRuleAssignment>();

            return;
        }

        PackageToDeploymentRuleAssignments = assignments.Data.Select(x => new PackageToDeploymentRuleAssignment(x)).ToList();
    }
    
    /// <summary>
    /// Returns Undefined with no version when nothing newer fits the device. By default it returns
    /// Order or Deny with the newest candidate version. Manual Latest and automatic SelectedVersion
    /// links can order a different candidate instead.
    /// </summary>
    public async Task<(DeploymentRuleResult result, VersionViewModel versionDeny)> ApplyDeploymentLogic(DeploymentDevice device, PackageViewModel package)
    {
        // waiting until initialization is finished
        while (!_isInitialized)
        {
            // Polls every 100 ms and continues only after Initialize has set the flag.
            await Task.Delay(100);
        }
        
        // can not install older versions
        var deviceLatestVersion = VersionViewModel.GetDeviceLatestVersion(device, package.I3D);

        // A null result ends here with Undefined, before any rule is consulted.
        if (deviceLatestVersion == null)
        {
            // invalid version scheme
            return (DeploymentRuleResult.Undefined, null);
        }
        
        // Keeps versions whose architecture fits the device's installed one, newest first by the
        // version's own ordering. The query is deferred and is evaluated again at each use below.
        var compatibleVersions = package.Versions.Where(x => x.Architecture.ArchitectureCompatibleWith(deviceLatestVersion.Architecture)).OrderByDescending(x => x);
        // Candidates are the compatible versions greater than the installed one, still newest
        // first. With 1.0 installed and 2.0, 1.5 and 0.9 available, the candidates are 2.0 and
        // 1.5.
        var versionDenyResult = compatibleVersions.Where(x => VersionViewModel.IsVersionGreater(x, deviceLatestVersion)).ToList();

        if (versionDenyResult.Count == 0)
        {
            // current device version is higher or equal to won package version -> no need to deploy, nothing to do
            return (DeploymentRuleResult.Undefined, null);
        }
        
        // Both defaults carry the newest candidate, and every path that does not pick another
        // version returns one of these two.
        var rulesOrderResult = (DeploymentRuleResult.Order, versionDenyResult.FirstOrDefault());
        var rulesDenyResult = (DeploymentRuleResult.Deny, versionDenyResult.FirstOrDefault());
        
        // the package can be only maximum version
        var packageAssignments = PackageToDeploymentRuleAssignments.Where(x => x.PackageI3D == package.I3D).ToList();
    
        // packageAssignments holds every rule link for this package. With none, no rule restricts
        // the package and the newest candidate is ordered.
        if (packageAssignments.Count == 0)
        {
            // nor rule installs the package
            return rulesOrderResult;
        }
        
        // relevant rules for installation of the package
        var relevantRules = DeploymentRules.Where(x => x.EverySoftware || packageAssignments.Any(y => y.RuleI3D == x.I3D)).ToList();
        // The line above also keeps EverySoftware rules that have no link to this package. Here
        // DeviceClass is compared with the localized Server and Workstation texts, so a device of
        // any other class matches no rule.
        relevantRules = relevantRules.Where(x => (x.ForServers && device.DeviceClass == LocalizedStrings.Server) || (x.ForWorkstations && device.DeviceClass == LocalizedStrings.Workstation)).ToList();
        
        if (relevantRules.Count == 0)
        {
            // no relevant rules
            return rulesOrderResult;
        }
        
        // The device's AD computer, if there is one, leads to its AD OU; without a computer, adOu
        // stays null.
        var adComputer = AdComputers.FirstOrDefault(x => x.DeviceI3D == device.I3D);
        var adOu = adComputer == null ? null : AdOus.FirstOrDefault(x => adComputer.OrganizationalUnitI3D == x.I3D);

        // These are the custom OU item sets that list this device, and then the custom OUs they
        // belong to, matched through the UnitI3D set at load time.
        var relevantOuAssignments = CustomOuAssignments.Where(x => x.WindowsDevices.Any(y => y.I3D == device.I3D)).ToList();
        var customOus             = CustomOus.Where(x => relevantOuAssignments.Any(y => y.UnitI3D == x.I3D)).ToList();
        
        // These are the OU links of the remaining rules. They are split by OU type next: AD links
        // must match the device's AD OU guid as a string, and custom links must point at one of
        // the device's custom OUs.
        var ouAssignments = OuToDeploymentRuleAssignments.Where(x => relevantRules.Any(y => y.I3D == x.RuleI3D)).ToList();

        // filter relevant assignments - ad and custom ou differ (different storage strategies)
        var adAssign = ouAssignments.Where(x => x.OuType == DeploymentRuleOuType.AssetManagementAdOrganizationalUnit).Where(x => adOu?.Objectguid == x.AdOuGuid.ToString());
        var customAssign = ouAssignments.Where(x => x.OuType == DeploymentRuleOuType.AssetManagementCustomOrganizationalUnit).Where(x => customOus.Any(y => y.I3D == x.CustomOuI3D));

        // adAssign and customAssign were built on the earlier list object, so reassigning the
        // variable here does not change what they yield.
        ouAssignments = new List<OuToDeploymentRuleAssignment>();
        ouAssignments.AddRange(adAssign);
        ouAssignments.AddRange(customAssign);
        
        if (ouAssignments.Count == 0)
        {
            // no ou assignments of this device
            return rulesOrderResult;
        }

        // Keeps only the rules linked to one of the device's OUs.
        relevantRules = relevantRules.Where(x => ouAssignments.Any(y => y.RuleI3D == x.I3D)).ToList();

        if (relevantRules.Count == 0)
        {
            // no relevant ou assignments of this device
            return rulesOrderResult;
        }

        // The rule with the lowest SortOrder decides alone. OrderBy is stable, so rules with equal
        // SortOrder keep their DeploymentRules order.
        var firstRule = relevantRules.OrderBy(x => x.SortOrder).First();

        // Searched in the full list, not in packageAssignments. An EverySoftware rule with no link
        // to this package therefore ends here with Order.
        var packageAssignment =
            PackageToDeploymentRuleAssignments.FirstOrDefault(x =>
                x.RuleI3D == firstRule.I3D && x.PackageI3D == package.I3D);

        if (packageAssignment == null)
        {
            return rulesOrderResult;
        }
        
        // all requirements are confirmed
        // can now check if deployment is blocked
        // logic for manual rules
        if (firstRule.RuleType == DeploymentRuleType.Manual)
        {
            // A Blocked link denies whatever versions are available.
            if (packageAssignment.RuleCondition == DeploymentRuleCondition.Blocked)
            {
                return rulesDenyResult;
            }
            
            // The configured version is looked up among all compatible versions, including ones
            // not newer than the installed one.
            var selectedVersion = compatibleVersions.FirstOrDefault(x => x.I3D == packageAssignment.VersionI3D);
            
            if (selectedVersion == null)
            {
                // manually selected version does not exist anymore
                return rulesOrderResult;
            }
            
            // for manual installation only the user-configured version
            switch (packageAssignment.RuleCondition)
            {
                case DeploymentRuleCondition.Latest:
                    // update until latest version -> remove higher versions
                    var maxIndex = versionDenyResult.Where(x => !VersionViewModel.IsVersionGreater(x, selectedVersion)).ToList();

                    if (maxIndex.Count == 0)
                    {
                        // current version higher than max allowed version -> block deployment
                        return rulesDenyResult;
                    }

                    return (DeploymentRuleResult.Order,maxIndex.FirstOrDefault());

                case DeploymentRuleCondition.Fixed:
                    // update exactly until specific version -> check if greater than fixed version -> block
                    var latest = versionDenyResult.First();
                    
                    // Fixed blocks whenever the newest candidate is above the selected
                    // version. With installed 1.0, candidates 2.0 and 1.5 and selected 1.5, the
                    // result is Deny. With selected 2.0, it orders 2.0, the newest candidate.
                    if (VersionViewModel.IsVersionGreater(latest, selectedVersion))
                    {
                        // latest version is greater than selected version -> block deployment
                        return rulesDenyResult;
                    }

                    // latest version is lower or equal to the selected version -> order latest version
                    return rulesOrderResult;
            }

            // Manual conditions other than Blocked, Latest and Fixed order the newest candidate.
            return rulesOrderResult;
        }
        
        // for automatic installation by rule can normally all versions be installed

        switch (packageAssignment.RuleCondition)
        {
            case DeploymentRuleCondition.None:
                // nor current approvals block deployment nor version deny logic
                return rulesOrderResult;

            case DeploymentRuleCondition.SelectedVersion:
                // Unlike the manual path, the selected version must be a candidate newer than the
                // installed one. A selected version at or below the installed one, or of an
                // incompatible architecture, leads to Deny.
                var selectedVersion = versionDenyResult.FirstOrDefault(x => x.I3D == packageAssignment.VersionI3D);

                if (selectedVersion == null)
                {
                    // selected version is not available for this device -> block
                    return rulesDenyResult;
                }
                
                // download/install the selected version
                return (DeploymentRuleResult.Order, selectedVersion);
        }

        // Any other automatic condition orders the newest candidate.
        return rulesOrderResult;
    }
}
