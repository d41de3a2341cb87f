/*
 * Dialog view model that creates a deployment rule and, when it has devices and a rule logic
 * object, builds the assignments that belong to the rule. A caller must call Initialize before the
 * commands are used. Initialize supplies the delegate that saves the rule, the customer id and the
 * sort order, and can also supply the devices and the logic object. The Add command builds the
 * rule and passes it to that delegate. AddAssignments then creates an org unit, fills it with the
 * devices, links the unit and the chosen packages to the rule, and reinitialises the logic. Every
 * return path of AddAssignments closes the dialog with true, and a failed or missing step shows an
 * error first.
 */
using Bradefen.Data.WebServices.DocuBoard;
using Bradefen.Data.WebServices.DocuBoard.PackageDeployment.DeploymentRules;
using Bradefen.Host.RestRequests;
using Bradefen.Interfaces;
using Bradefen.Interfaces.DocuBoard.PackageDeployment.DeploymentRules;
using DevExpress.Mvvm;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.Bradefen.Deployment.DeploymentRules;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.Deployment.DeploymentRules.Entities;
using DocuBoard.WPF.Views.Deployment.DeploymentRules.Logic;
using DocuBoard.WPF.Views.VariableWizard.WizardPages.Deployment.DeploymentWithDomain.SoftwareView.AvailableUpdates.OldVersionAnalyse;
using Microsoft.VisualStudio.Threading;
using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Util.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;

namespace DocuBoard.WPF.Views.Deployment.DeploymentRules.AddRule
{
    public sealed class AddDeploymentRuleViewModel : Caliburn.Micro.Screen
    {
        private readonly IDeploymentRuleService _deploymentRuleService;
        private readonly IMessageManager _messageManager;
        private readonly IAssetMangementOrgUnitServerService _orgUnitService;
        /// <summary>
        /// Set by Initialize; it saves the rule and returns the saved rule, whose I3D the
        /// assignments use.
        /// </summary>
        private Func<DeploymentRule, Task<DeploymentRule>> _addTask;
        /// <summary>
        /// Null selects the rule overload without customer and sort order, and AddAssignments then
        /// stops with an error.
        /// </summary>
        private int? _customerI3D;
        private DeploymentRuleLogic _deploymentRuleLogic;
        /// <summary>
        /// Devices for the new org unit; AddAssignments drops those whose SelectAllVersions is
        /// false.
        /// </summary>
        private List<DeviceWithOlderVersion> _devices;

        private string _name;
        private DeploymentRuleCondition _ruleCondition;
        private DeploymentRuleType _ruleType;
        private Visibility _ruleTypeVisibility;
        private int _sortOrder;

        public AddDeploymentRuleViewModel()
        {
            DisplayName = LocalizedStrings.AddDeploymentRuleViewModel_AddDeploymentRuleViewModel_NeueDeploymentRegel;
            _orgUnitService = Caliburn.Micro.IoC.Get<IAssetMangementOrgUnitServerService>();
            _deploymentRuleService = Caliburn.Micro.IoC.Get<IDeploymentRuleService>();
            _messageManager = Caliburn.Micro.IoC.Get<IMessageManager>();
            InitCommands();
        }

        public ICommand AddCommand { get; private set; }

        public ICommand CancelCommand { get; private set; }

        public string Name
        {
            get => _name;
            set
            {
                _name = value;
                NotifyOfPropertyChange(() => Name);
            }
        }

        public DeploymentRuleCondition RuleCondition
        {
            get => _ruleCondition;
            set
            {
                _ruleCondition = value;
                NotifyOfPropertyChange(() => RuleCondition);
            }
        }

        public DeploymentRuleType RuleType
        {
            get => _ruleType;
            set
            {
                _ruleType = value;

                // Preparation rules do not keep PackageOlder or SelectedVersion, so either one
                // falls back to DoNotChangeConditions.
                if (_ruleType == DeploymentRuleType.Preparation)
                {
                    if (RuleCondition == DeploymentRuleCondition.PackageOlder
                        || RuleCondition == DeploymentRuleCondition.SelectedVersion)
                    {
                        RuleCondition = DeploymentRuleCondition.DoNotChangeConditions;
                    }
                }

                // Preselection rules do not keep the newest-version conditions or
                // DoNotChangeConditions; any of these becomes PackageOlder. For example, switching
                // from Preparation with DoNotChangeConditions to Preselection sets PackageOlder.
                if (_ruleType == DeploymentRuleType.Preselection)
                {
                    if (RuleCondition == DeploymentRuleCondition.NewestAvailableVersion
                        || RuleCondition == DeploymentRuleCondition.CompanyInternalNewestVersion
                        || RuleCondition == DeploymentRuleCondition.DoNotChangeConditions)
                    {
                        RuleCondition = DeploymentRuleCondition.PackageOlder;
                    }
                }

                // Raised after any condition change above, so the RuleCondition notification comes
                // first.
                NotifyOfPropertyChange(() => RuleType);
            }
        }


        public Visibility RuleTypeVisibility
        {
            get => _ruleTypeVisibility;
            set
            {
                _ruleTypeVisibility = value;
                NotifyOfPropertyChange(() => RuleTypeVisibility);
            }
        }

        /// <summary>
        /// Shows the rule type selector only when fromUpdateViewCalled is true, and resets the
        /// condition to DoNotChangeConditions.
        /// </summary>
        public void Initialize(Func<DeploymentRule, Task<DeploymentRule>> addTask, int? customerI3D, int sortOrder, bool fromUpdateViewCalled = false,
            List<DeviceWithOlderVersion> devices = null, DeploymentRuleLogic deploymentRuleLogic = null)
        {
            _addTask = addTask;
            _customerI3D = customerI3D;
            _sortOrder = sortOrder;

            RuleTypeVisibility = fromUpdateViewCalled ? Visibility.Visible : Visibility.Collapsed;
            _devices = devices;
            _deploymentRuleLogic = deploymentRuleLogic;
            RuleCondition = DeploymentRuleCondition.DoNotChangeConditions;
        }

        private void InitCommands()
        {
            // CanAdd enables Add only for a non-blank Name.
            AddCommand = new AsyncCommand(Add, CanAdd);
            CancelCommand = new DelegateCommand(Cancel);
        }

        private async Task Add()
        {
            // Repeats the command guard so that a blank Name never produces a rule.
            if (!CanAdd())
            {
                return;
            }

            // Both overloads pass true for the two flags; only the customer overload also carries
            // the sort order.
            var rule = !_customerI3D.HasValue ? new DeploymentRule(Name, true, true, RuleType)
                : new DeploymentRule(_customerI3D.Value, Name, true, true, RuleType, _sortOrder);
            // The rule returned by the delegate is passed on, not the local one, so its saved I3D
            // is used; a null result ends in the error branch.
            var result = await _addTask(rule);
            await AddAssignments(result);
        }

        private async Task AddAssignments(DeploymentRule rule)
        {
            // The unit members need the devices, the links need the saved rule's I3D, and the last
            // steps need the logic object and the customer id.
            if (_devices == null || rule == null || _deploymentRuleLogic == null || !_customerI3D.HasValue)
            {
                _messageManager.ShowError(string.Format(LocalizedStrings.AddDeploymentRuleViewModel_AddAssignments_FehlerBeimHinzufügenDerZuweisungen0ObjektNichtGefunden, Environment.NewLine), LocalizedStrings.Error);
                await TryCloseAsync(true);
                return;
            }

            // The unit name is the preparation or preselection prefix, chosen by the saved rule's
            // type, followed by the group text.
            var unitName = LocalizedStrings.AddDeploymentRuleViewModel_AddAssignments_Gruppe;
            unitName = (rule.RuleType == DeploymentRuleType.Preparation
                ? LocalizedStrings.AddDeploymentRuleViewModel_AddAssignments_Vorbereitungs
                : LocalizedStrings.AddDeploymentRuleViewModel_AddAssignments_Vorselektions) + unitName;


            // UnitI3D is 0 here, and the returned Data.I3D is the unit id that the member and link
            // steps use.
            var orgUnitResult = await _orgUnitService.SaveOrUpdateAssetManagementOrgUnit(new() { UnitI3D = 0, Description = LocalizedStrings.AddDeploymentRuleViewModel_AddAssignments_ErstelltMitDemDeploymentRegelAssistenten, Name = unitName, CustomerI3D = _customerI3D.Value });

            if (orgUnitResult.IsError)
            {
                _messageManager.ShowError(string.Format(LocalizedStrings.AddDeploymentRuleViewModel_AddAssignments_FehlerBeimHinzufügenDerZuweisungen01, Environment.NewLine, orgUnitResult.Message), LocalizedStrings.Error);
                await TryCloseAsync(true);
                return;
            }

            // Only an explicit false drops a device.
            List<DeviceWithOlderVersion> devices = _devices.Where(x => x.SelectAllVersions != false).ToList();
            if (devices.Count == 0)
            {
                _messageManager.ShowError(string.Format(LocalizedStrings.AddDeploymentRuleViewModel_AddAssignments_FehlerBeimHinzufügenDerZuweisungen0KeineGeräte, Environment.NewLine), LocalizedStrings.Error);
                await TryCloseAsync(true);
                return;
            }

            // The adds are not awaited, so the rule link below is saved without waiting for them.
            devices.ForEach(x => AddItemToUnit(x.Device.I3D, orgUnitResult.Data.I3D));

            // Links the new unit to the rule as a device OU and saves it as a one-item list.
            var ouToDeploymentRuleAssignment = new OuToDeploymentRuleAssignment(rule.I3D, DeploymentRuleOuType.DeviceOU, orgUnitResult.Data.I3D);
            var result = await _deploymentRuleService.SaveOrUpdateOuToDeploymentRuleAssignments(ouToDeploymentRuleAssignment.ToDto().ObjectToList());
            if (result.IsError)
            {
                _messageManager.ShowError(string.Format(LocalizedStrings.AddDeploymentRuleViewModel_AddAssignments_FehlerBeimHinzufügenDerZuweisungen01, Environment.NewLine, result.Message), LocalizedStrings.Error);
                await TryCloseAsync(true);
                return;
            }

            // Gathers the accepted newer versions of all kept devices and keeps one per old
            // package id. For example, two devices that accept updates of the same package give
            // one entry, the first one seen.
            List<DeploymentOldNewVersionItem> newerVersions = devices.SelectMany(x => x.NewerVersions).Where(x => x.Accept).Distinct(new DistinctPackagesComparer()).ToList();
            if (newerVersions.Count == 0)
            {
                _messageManager.ShowError(string.Format(LocalizedStrings.AddDeploymentRuleViewModel_AddAssignments_FehlerBeimHinzufügenDerZuweisungen0KeinePakete, Environment.NewLine), LocalizedStrings.Error);
                await TryCloseAsync(true);
                return;
            }

            // Each assignment pairs the old package id with the chosen new version's I3D under the
            // current RuleCondition.
            IEnumerable<PackageToDeploymentRuleAssignment> packageToDeploymentRuleAssignments = newerVersions.Select(x =>
                new PackageToDeploymentRuleAssignment(rule.I3D, x.OldVersion.PackageI3D, RuleCondition, x.NewVersion.I3D));

            var packageResult = await _deploymentRuleService.SaveOrUpdatePackageToDeploymentRuleAssignments(packageToDeploymentRuleAssignments.Select(x => x.ToDto()).ToList());
            if (packageResult.IsError)
            {
                _messageManager.ShowError(string.Format(LocalizedStrings.AddDeploymentRuleViewModel_AddAssignments_FehlerBeimHinzufügenDerZuweisungen01, Environment.NewLine, packageResult.Message), LocalizedStrings.Error);
                await TryCloseAsync(true);
                return;
            }

            // Runs only after every save has succeeded, then the dialog closes with true.
            await _deploymentRuleLogic.Initialize(_customerI3D.Value);
            await TryCloseAsync(true);
        }

        private void AddItemToUnit(int itemI3D, int unitI3D)
        {
            AssetManagementOrgUnitToItemDTO orgUnitItem = new()
            {
                ObjectI3D = itemI3D,
                ObjectKind = BradefenObjectKindNumeric.DigitalDevice,
                OrgUnitI3D = unitI3D
            };

            // Wraps the single item in a list and starts the request without awaiting it.
            _orgUnitService.AddItemToUnit(new() { Items = orgUnitItem.ObjectToList() })
                .Forget();
        }

        private bool CanAdd() => !string.IsNullOrWhiteSpace(Name);

        /// <summary>
        /// Cancel closes with false, while the Add paths close with true; the returned task is not
        /// awaited.
        /// </summary>
        private void Cancel() => TryCloseAsync(false);

        /// <summary>
        /// Two items are equal when their old versions share a package id, so Distinct keeps one
        /// item per package.
        /// </summary>
        private class DistinctPackagesComparer : IEqualityComparer<DeploymentOldNewVersionItem>
        {
            public bool Equals(DeploymentOldNewVersionItem x, DeploymentOldNewVersionItem y)
            {
                // Null equals only null; a non-null x against a null y compares the id with null
                // and gives false.
                if (x == null)
                {
                    return y == null;
                }

                return x.OldVersion.PackageI3D == y?.OldVersion.PackageI3D;
            }

            public int GetHashCode(DeploymentOldNewVersionItem obj)
            {
                // A null item or old version hashes to 0; otherwise the hash comes from the
                // package id, which keeps it in line with Equals.
                return obj?.OldVersion?.PackageI3D.GetHashCode() ?? 0;
            }
        }
    }
}
