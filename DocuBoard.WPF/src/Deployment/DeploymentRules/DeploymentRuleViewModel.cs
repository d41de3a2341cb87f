/*
 * Backs the editor for one deployment rule. Initialize narrows the shared package and OU
 * assignment lists to this rule and builds the visible package list. The commands then open picker
 * or edit dialogs, whose callbacks add to Packages or OuAssignments. Packages is the editing
 * surface for packages: its change handler keeps PackageAssignments in step, creating an
 * assignment for each added package and dropping those of removed ones. OU assignments are edited
 * directly. Initialize must run before any command, because the commands read Rule and the
 * collections it sets.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Input;
using Caliburn.Micro;
using Bradefen.Data.WebServices.DocuBoard;
using Bradefen.Data.WebServices.Monitoring;
using DevExpress.Mvvm;
using DevExpress.Mvvm.Native;
using DocuBoard.BL.VariableWizard.Actions.Deployment.WithDomain;
using DocuBoard.WPF.Views.Deployment.DeploymentRules.Entities;
using DocuBoard.WPF.Views.Deployment.DeploymentRules.Package;
using DocuBoard.WPF.Views.Deployment.DeploymentRules.SelectOu;
using TaldaLia.Bradefen.WebServices.Entities;
using Bradefen.Interfaces.DocuBoard.PackageDeployment.DeploymentRules;
using Zenvirix.MVVM.Util.Implementations.Manager;
using GarteRex.Common.Extensions;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.Deployment.DeploymentRules;

public class DeploymentRuleViewModel : Screen
{
    private readonly IWindowManager _windowManager;

    private ObservableCollection<AssetManagementADOrganizationalUnitDTO> _adOus;
    /// <summary>
    /// Full package catalogue from Initialize; the add-package picker gets a copy of it, while
    /// Packages holds only the packages assigned to this rule.
    /// </summary>
    private ObservableCollection<PackageViewModel> _allPackages;

    private ObservableCollection<AssetManagementOrgUnitDTO> _customOus;

    private ObservableCollection<OuToDeploymentRuleAssignment> _ouAssignments;

    private ObservableCollection<PackageToDeploymentRuleAssignment> _packageAssignments;

    private ObservableCollection<PackageViewModel> _packages;

    private DeploymentRule _rule;

    private bool _showOus;

    public DeploymentRuleViewModel(IWindowManager windowManager)
    {
        _windowManager = windowManager;
        InitCommands();
    }

    public ICommand AddPackageCommand { get; private set; }
    public ICommand AddAdOuCommand { get; private set; }
    public ICommand AddCustomOuCommand { get; private set; }
    public ICommand<PackageToDeploymentRuleAssignment> RemovePackageCommand { get; private set; }
    public ICommand<PackageToDeploymentRuleAssignment> EditPackageCommand { get; private set; }
    public ICommand<OuToDeploymentRuleAssignment> RemoveOuCommand { get; private set; }

    public DeploymentRule Rule
    {
        get { return _rule; }
        set
        {
            _rule = value;
            NotifyOfPropertyChange(() => Rule);
        }
    }

    public ObservableCollection<PackageToDeploymentRuleAssignment> PackageAssignments
    {
        get { return _packageAssignments; }
        set
        {
            _packageAssignments = value;
            NotifyOfPropertyChange(() => PackageAssignments);
        }
    }

    public ObservableCollection<PackageViewModel> Packages
    {
        get { return _packages; }
        set
        {
            _packages = value;
            NotifyOfPropertyChange(() => Packages);
        }
    }

    public ObservableCollection<OuToDeploymentRuleAssignment> OuAssignments
    {
        get { return _ouAssignments; }
        set
        {
            _ouAssignments = value;
            NotifyOfPropertyChange(() => OuAssignments);
        }
    }

    public ObservableCollection<AssetManagementADOrganizationalUnitDTO> AdOus
    {
        get { return _adOus; }
        set
        {
            _adOus = value;
            NotifyOfPropertyChange(() => AdOus);
        }
    }

    public ObservableCollection<AssetManagementOrgUnitDTO> CustomOus
    {
        get { return _customOus; }
        set
        {
            _customOus = value;
            NotifyOfPropertyChange(() => CustomOus);
        }
    }

    /// <summary>
    /// False in the template UI; Initialize sets it once from isTemplateUi.
    /// </summary>
    public bool ShowOus
    {
        get { return _showOus; }
        set
        {
            _showOus = value;
            NotifyOfPropertyChange(() => ShowOus);
        }
    }

    private void InitCommands()
    {
        AddPackageCommand = new DelegateCommand(AddPackage);
        AddAdOuCommand = new DelegateCommand(AddAdOu);
        AddCustomOuCommand = new DelegateCommand(AddCustomOu);
        RemovePackageCommand = new DelegateCommand<PackageToDeploymentRuleAssignment>(RemovePackage);
        EditPackageCommand = new DelegateCommand<PackageToDeploymentRuleAssignment>(EditPackage);
        RemoveOuCommand = new DelegateCommand<OuToDeploymentRuleAssignment>(RemoveOu);
    }

    private void AddPackage()
    {
        DeploymentRuleSelectPackageViewModel vm = IoC.Get<DeploymentRuleSelectPackageViewModel>();
        // The picker gets a list copy of the catalogue, and its callback only adds to Packages;
        // the matching assignment is then created by PackagesOnCollectionChanged.
        vm.Initialize(_allPackages.ToList(), x => { Packages.Add(x); });

        WindowSettings settings = WindowSettings.WithSize(900, 556, 600, 371);
        // The dialog task is not awaited, so AddPackage returns while the dialog is still open;
        // every effect comes through the callback.
        IoC.Get<IWindowManager>().ShowDialogAsync(vm, null, settings);
    }

    private void AddAdOu()
    {
        DeploymentRuleSelectAdOuViewModel vm = IoC.Get<DeploymentRuleSelectAdOuViewModel>();
        // Each AD OU picked becomes an assignment through GetOuToDeploymentRuleAssignment.
        vm.Initialize(GetOuToDeploymentRuleAssignment, AdOus.ToList());

        WindowSettings settings = WindowSettings.WithSize(700, 433, 700, 433);
        IoC.Get<IWindowManager>().ShowDialogAsync(vm, null, settings);
    }

    private void GetOuToDeploymentRuleAssignment(AssetManagementADOrganizationalUnitDTO ou)
    {
        // Objectguid is a string; if it does not parse as a GUID, the assignment is built with a
        // null GUID instead of failing.
        bool isGuid = Guid.TryParse(ou.Objectguid, out var guid);
        // AD OUs are identified by GUID, so the numeric id is 0; custom OUs in AddCustomOu do the
        // reverse, storing their I3D with a null GUID.
        OuAssignments.Add(new OuToDeploymentRuleAssignment(Rule.I3D, DeploymentRuleOuType.DomainAdOu, 0, isGuid ? guid : null));
        
    }

    private void AddCustomOu()
    {
        DeploymentRuleSelectCustomOuViewModel vm = IoC.Get<DeploymentRuleSelectCustomOuViewModel>();
        // The picked custom OU is stored by its I3D, with no GUID.
        vm.Initialize(
            x => { OuAssignments.Add(new OuToDeploymentRuleAssignment(Rule.I3D, DeploymentRuleOuType.CustomOu, x.I3D, null)); },
            CustomOus.ToList());

        WindowSettings settings = WindowSettings.WithSize(700, 433, 500, 309);
        IoC.Get<IWindowManager>().ShowDialogAsync(vm, null, settings);
    }

    private void RemovePackage(PackageToDeploymentRuleAssignment package)
    {
        // Only Packages changes here; the assignment is dropped by PackagesOnCollectionChanged
        // when the removal reports OldItems.
        Packages.RemoveWhere(x => x.I3D == package.PackageI3D);
    }

    private void EditPackage(PackageToDeploymentRuleAssignment assignment)
    {
        // A null parameter and an assignment whose package is not in Packages both end here
        // without opening a dialog.
        if (assignment == null)
        {
            return;
        }

        PackageViewModel package = Packages.FirstOrDefault(x => x.I3D == assignment.PackageI3D);
        if (package == null)
        {
            return;
        }

        DeploymentRuleEditPackageViewModel vm = IoC.Get<DeploymentRuleEditPackageViewModel>();
        vm.Initialize(assignment, Rule, package);

        WindowSettings settings = WindowSettings.WithSize(700, 433, 600, 371);
        IoC.Get<IWindowManager>().ShowDialogAsync(vm, null, settings);
    }

    private void RemoveOu(OuToDeploymentRuleAssignment ou)
    {
        OuAssignments.Remove(ou);
    }

    public void Initialize(bool isTemplateUi, DeploymentRule rule, ObservableCollection<PackageToDeploymentRuleAssignment> packageAssignments,
        ObservableCollection<PackageViewModel> allPackages, ObservableCollection<OuToDeploymentRuleAssignment> ouAssignments,
        ObservableCollection<AssetManagementADOrganizationalUnitDTO> adOus, ObservableCollection<AssetManagementOrgUnitDTO> customOus)
    {
        // OU editing is hidden in the template UI.
        ShowOus = !isTemplateUi;
        Rule = rule;
        // Only assignments whose RuleI3D matches this rule are kept, and they go into a new
        // collection, so adds and removes here do not reach the caller's collection.
        PackageAssignments = new ObservableCollection<PackageToDeploymentRuleAssignment>(packageAssignments.Where(x => x.RuleI3D == Rule.I3D));
        _allPackages = allPackages;
        Packages = new ObservableCollection<PackageViewModel>();
        // Packages is filled from the catalogue for each assigned PackageI3D, so an assigned ID
        // with no catalogue entry is simply absent; the ID list is rebuilt for each catalogue
        // item.
        IEnumerable<PackageViewModel> packages = _allPackages.Where(x => PackageAssignments.Select(y => y.PackageI3D).ToList().Contains(x.I3D));
        packages.ForEach(x => { Packages.Add(x); });
        // Subscribed only after the initial fill, so loading the existing packages does not create
        // a second assignment for each.
        Packages.CollectionChanged += PackagesOnCollectionChanged;

        // The same rule filter as for packages, also into a new collection.
        OuAssignments = new ObservableCollection<OuToDeploymentRuleAssignment>(ouAssignments.Where(x => x.RuleI3D == Rule.I3D));

        // The OU sources are kept by reference; the pickers receive list copies of them.
        AdOus = adOus;

        CustomOus = customOus;
    }

    private void PackagesOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs notifyCollectionChangedEventArgs)
    {
        // An Add carries NewItems and a Remove carries OldItems; a Reset, as raised by Clear,
        // carries neither and so leaves PackageAssignments unchanged.
        if (notifyCollectionChangedEventArgs.NewItems != null)
        {
            foreach (object newItem in notifyCollectionChangedEventArgs.NewItems)
            {
                PackageViewModel package = (PackageViewModel)newItem;
                // A synchronization rule gets Always and every other rule type gets OnlyNew; the
                // condition is fixed at the moment the package is added.
                DeploymentRuleCondition condition = Rule.RuleType == DeploymentRuleType.PackageSynchronization
                    ? DeploymentRuleCondition.Always
                    : DeploymentRuleCondition.OnlyNew;
                // The assignment pins the version selected on the package view model at the time
                // of adding, so SelectedVersion must not be null.
                PackageAssignments.Add(new PackageToDeploymentRuleAssignment(Rule.I3D, package.I3D, condition, package.SelectedVersion.I3D));
            }
        }

        if (notifyCollectionChangedEventArgs.OldItems != null)
        {
            // The IDs of all removed packages are gathered first, so a single pass removes every
            // assignment belonging to any of them.
            List<int> packageI3Ds = new();
            foreach (object oldItem in notifyCollectionChangedEventArgs.OldItems)
            {
                packageI3Ds.Add(((PackageViewModel)oldItem).I3D);
            }

            PackageAssignments.RemoveWhere(x => packageI3Ds.Contains(x.PackageI3D));
        }
    }
}
