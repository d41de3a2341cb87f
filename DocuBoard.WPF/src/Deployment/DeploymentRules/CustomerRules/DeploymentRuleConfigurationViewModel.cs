/*
 * Loads one customer's deployment rules, the rule templates, deployable packages, Active Directory
 * OUs and custom OUs, then builds a DeploymentRuleViewModel for each rule and lets the user add,
 * delete and save rules together with their package and OU assignments. Initialize must run before
 * any command, because it sets the customer id and fills every collection the commands and child
 * view models read. Every service call puts a LoadingMessage into LoadingMessages while it runs
 * and takes it out afterward, which drives IsLoading and the displayed LoadingMessage. Once
 * initialized, any change to RuleViewModels renumbers SortOrder and turns the first template found
 * in the list into a saved customer rule.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Caliburn.Micro;
using Castle.Core;
using Bradefen.BusinessLogic.DocuBoard;
using Bradefen.Common;
using Bradefen.Data.WebServices.DocuBoard;
using Bradefen.Data.WebServices.DocuBoard.PackageDeployment.DeploymentRules;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Monitoring.Helper;
using Bradefen.Interfaces.DocuBoard.PackageDeployment.DeploymentRules;
using TaldaLia.Bradefen.Base;
using TaldaLia.Bradefen.Util.Core;
using DevExpress.Mvvm;
using DocuBoard.BL.VariableWizard.Actions.Deployment.WithDomain;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.Bradefen.Deployment.DeploymentRules;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.Deployment.DeploymentRules.AddRule;
using DocuBoard.WPF.Views.Deployment.DeploymentRules.Entities;
using Microsoft.VisualStudio.Threading;
using Zenvirix.MVVM.Util;
using Zenvirix.MVVM.Util.Implementations.Manager;
using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.Deployment.DeploymentRules.CustomerRules
{
    public sealed class DeploymentRuleConfigurationViewModel : Screen
    {
        private readonly IAssetManagementAdServerService _adService;
        private readonly IDeploymentRuleService _deploymentRuleService;
        private readonly IMessageManager _messageManager;
        private readonly IAssetMangementOrgUnitServerService _orgUnitService;
        private readonly IPackageManagerService _packageManagerService;
        private readonly IWindowManager _windowManager;
        private ObservableCollection<AssetManagementADOrganizationalUnitDTO> _adOus;
        /// <summary>
        /// Set by Initialize and used in every customer-scoped filter, for new rules from the add
        /// dialog, and when a template is copied into a customer rule.
        /// </summary>
        private int _customerI3D;
        private ObservableCollection<AssetManagementOrgUnitDTO> _customOus;
        /// <summary>
        /// Set only at the end of Initialize; the collection-changed handler returns early while
        /// this is false.
        /// </summary>
        private bool _isInitialized;
        private bool _isLoading;
        private string _loadingMessage;
        /// <summary>
        /// Loaded once in Initialize for the customer's rules and handed as one shared collection
        /// to every child rule view model; it is never null after loading, even on error or when
        /// there are no rules.
        /// </summary>
        private ObservableCollection<OuToDeploymentRuleAssignment> _ouAssignments;
        /// <summary>
        /// Shared package assignments of the customer's rules; each child rule view model receives
        /// this same instance.
        /// </summary>
        private ObservableCollection<PackageToDeploymentRuleAssignment> _packageAssignments;
        private ObservableCollection<PackageViewModel> _packages;
        /// <summary>
        /// Package assignments of template rules, kept apart from _packageAssignments so template
        /// children are built from their own assignments.
        /// </summary>
        private ObservableCollection<PackageToDeploymentRuleAssignment> _packageTemplateAssignments;
        private ObservableCollection<DeploymentRuleViewModel> _ruleViewModels;
        private DeploymentRuleViewModel _selectedRule;
        private ObservableCollection<DeploymentRuleViewModel> _templateRuleViewModels;

        public DeploymentRuleConfigurationViewModel(IDeploymentRuleService deploymentRuleService,
            IMessageManager messageManager, IWindowManager windowManager, IPackageManagerService packageManagerService,
            IAssetMangementOrgUnitServerService orgUnitService, IAssetManagementAdServerService adService)
        {
            _deploymentRuleService = deploymentRuleService;
            _messageManager = messageManager;
            _windowManager = windowManager;
            _packageManagerService = packageManagerService;
            _orgUnitService = orgUnitService;
            _adService = adService;

            // Created and subscribed before anything can add a message, so IsLoading and
            // LoadingMessage follow every add and remove from the start.
            LoadingMessages = new ObservableCollection<LoadingMessage>();
            LoadingMessages.CollectionChanged += LoadingMessagesOnCollectionChanged;

            DisplayName = LocalizedStrings.DeploymentRuleConfigurationViewModel_DeploymentRuleConfigurationViewModel_Layer8Wall;

            InitCommands();
        }

        public ICommand SaveAllCommand { get; private set; }
        public ICommand AddRuleCommand { get; private set; }
        public ICommand DeleteRuleCommand { get; private set; }

        public ObservableCollection<DeploymentRuleViewModel> RuleViewModels
        {
            get { return _ruleViewModels; }
            set
            {
                _ruleViewModels = value;
                NotifyOfPropertyChange(() => RuleViewModels);
            }
        }

        public ObservableCollection<DeploymentRuleViewModel> TemplateRuleViewModels
        {
            get { return _templateRuleViewModels; }
            set
            {
                _templateRuleViewModels = value;
                NotifyOfPropertyChange(() => TemplateRuleViewModels);
            }
        }

        /// <summary>
        /// Castle's DoNotWire keeps the container from injecting this property; the selection is
        /// set only by this class and its bindings.
        /// </summary>
        [DoNotWire]
        public DeploymentRuleViewModel SelectedRule
        {
            get { return _selectedRule; }
            set
            {
                _selectedRule = value;
                NotifyOfPropertyChange(() => SelectedRule);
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

        public bool IsLoading
        {
            get { return _isLoading; }
            set
            {
                _isLoading = value;
                NotifyOfPropertyChange(() => IsLoading);
            }
        }

        public string LoadingMessage
        {
            get { return _loadingMessage; }
            set
            {
                _loadingMessage = value;
                NotifyOfPropertyChange(() => LoadingMessage);
            }
        }


        /// <summary>
        /// Acts as a list of operations still running; when it is empty IsLoading is false, and the
        /// first entry still present is the message shown.
        /// </summary>
        public ObservableCollection<LoadingMessage> LoadingMessages { get; }

        /// <summary>
        /// Save and delete call the service and are async commands; adding a rule only opens a
        /// dialog, so it is a plain delegate command.
        /// </summary>
        private void InitCommands()
        {
            SaveAllCommand = new AsyncCommand(SaveAll);
            AddRuleCommand = new DelegateCommand(AddRule);
            DeleteRuleCommand = new AsyncCommand(DeleteRule);
        }

        /// <summary>
        /// The selection is cleared for the length of the save and then put back; the save methods
        /// report errors through message boxes and do not throw, so the restore still runs when a
        /// save reports an error.
        /// </summary>
        private async Task SaveAll()
        {
            var selectedRule = SelectedRule;
            SelectedRule = null;
            // The three saves run at the same time and each reads RuleViewModels on its own; the
            // assignment saves use rule I3Ds that already exist, so rules must have been saved
            // before (new rules are saved by the add dialog, templates by CheckForTemplates).
            await Task.WhenAll(SaveRules(), SavePackageAssignments(), SaveOuAssignments());
            SelectedRule = selectedRule;
        }

        /// <summary>
        /// Sends every customer rule, with its current SortOrder, to the service in one call; the
        /// returned data is not read back into the view models.
        /// </summary>
        private async Task SaveRules()
        {
            LoadingMessage message = new LoadingMessage(LocalizedStrings.DeploymentRuleConfigurationViewModel_SaveRules_SpeichereRegeln);
            LoadingMessages.Add(message);
            Result<List<DeploymentRuleDTO>> result =
                await _deploymentRuleService.SaveOrUpdateDeploymentRules(
                    RuleViewModels.Select(x => x.Rule.ToDto()).ToList());
            if (result.IsError)
            {
                _messageManager.ShowError(
                    string.Format(
                        LocalizedStrings
                            .DeploymentRuleConfigurationViewModel_SaveRules_BeimSpeichernDerRegelnIstFolgenderFehlerAufgetreten01,
                        Environment.NewLine, result.Message), CommonStrings.Message, MessageBoxButton.OK,
                    MessageBoxImage.Hand);
            }

            LoadingMessages.Remove(message);
        }

        /// <summary>
        /// Replaces stored package assignments in two steps: delete every assignment of the listed
        /// rules, then send all current assignments again.
        /// </summary>
        private async Task SavePackageAssignments()
        {
            LoadingMessage messageDel = new LoadingMessage(LocalizedStrings.DeploymentRuleConfigurationViewModel_SavePackageAssignments_LöscheAlteZuweisungenZuPaketen);
            LoadingMessages.Add(messageDel);
            Result<List<int>> deleteResult = await _deploymentRuleService.DeletePackageToDeploymentRuleAssignments(
                new PackageToDeploymentRuleAssignmentFilter
                {
                    RuleI3Ds = RuleViewModels.Select(x => x.Rule.I3D).ToList()
                });
            // If the delete fails, the insert is skipped so the stored assignments stay as they
            // were.
            if (deleteResult.IsError)
            {
                _messageManager.ShowError(
                    string.Format(
                        LocalizedStrings
                            .DeploymentRuleConfigurationViewModel_SavePackageAssignments_BeimLöschenDerAltenZuweisungenDerPaketeZuDenRegelnIstFolgenderFehlerAufgetreten01,
                        Environment.NewLine, deleteResult.Message), CommonStrings.Message, MessageBoxButton.OK,
                    MessageBoxImage.Hand);
                LoadingMessages.Remove(messageDel);
                return;
            }

            LoadingMessages.Remove(messageDel);

            LoadingMessage messageAdd = new LoadingMessage(LocalizedStrings.DeploymentRuleConfigurationViewModel_SavePackageAssignments_SpeichereZuweisungenZuPaketen);
            LoadingMessages.Add(messageAdd);
            // Collects the assignments of all rules into one list, so one service call stores them
            // all.
            List<PackageToDeploymentRuleAssignmentDTO> assignments = RuleViewModels.SelectMany(x => x.PackageAssignments).Select(x => x.ToDto()).ToList();
            // The records under the old ids were deleted just before, so each assignment is sent
            // with I3D 0 instead of a stale id.
            assignments.ForEach(x => x.I3D = 0);
            Result<List<PackageToDeploymentRuleAssignmentDTO>> saveResult =
                await _deploymentRuleService.SaveOrUpdatePackageToDeploymentRuleAssignments(assignments);
            // This failure comes after a successful delete, so until the next successful save the
            // server keeps no package assignments for these rules.
            if (saveResult.IsError)
            {
                _messageManager.ShowError(
                    string.Format(
                        LocalizedStrings
                            .DeploymentRuleConfigurationViewModel_SavePackageAssignments_BeimSpeichernDerZuweisungenDerPaketeZuDenRegelnIstFolgenderFehlerAufgetreten01,
                        Environment.NewLine, saveResult.Message), CommonStrings.Message, MessageBoxButton.OK,
                    MessageBoxImage.Hand);
                LoadingMessages.Remove(messageAdd);
                return;
            }

            LoadingMessages.Remove(messageAdd);
        }

        /// <summary>
        /// Same delete-then-insert pattern as SavePackageAssignments, applied to the OU assignments
        /// of all rules.
        /// </summary>
        private async Task SaveOuAssignments()
        {
            LoadingMessage messageDel = new LoadingMessage(LocalizedStrings.DeploymentRuleConfigurationViewModel_SaveOuAssignments_LöscheAlteZuweisungenZuOrganisationseinheiten);
            LoadingMessages.Add(messageDel);
            Result<List<int>> deleteResult = await _deploymentRuleService.DeleteOuToDeploymentRuleAssignments(
                new OuToDeploymentRuleAssignmentFilter
                {
                    RuleI3Ds = RuleViewModels.Select(x => x.Rule.I3D).ToList()
                });
            if (deleteResult.IsError)
            {
                _messageManager.ShowError(
                    string.Format(
                        LocalizedStrings
                            .DeploymentRuleConfigurationViewModel_SaveOuAssignments_BeimLöschenDerAltenZuweisungenDerOrganisationseinheitenZuDenRegelnIstFolgenderFehlerAufgetreten01,
                        Environment.NewLine, deleteResult.Message), CommonStrings.Message, MessageBoxButton.OK,
                    MessageBoxImage.Hand);
                LoadingMessages.Remove(messageDel);
                return;
            }

            LoadingMessages.Remove(messageDel);

            LoadingMessage messageAdd = new LoadingMessage(LocalizedStrings.DeploymentRuleConfigurationViewModel_SaveOuAssignments_SpeichereZuweisungenZuOrganisationseinheiten);
            LoadingMessages.Add(messageAdd);
            List<OuToDeploymentRuleAssignmentDTO> assignments = RuleViewModels.SelectMany(x => x.OuAssignments).Select(x => x.ToDto()).ToList();
            // Ids are zeroed for the same reason as for package assignments: the old records were
            // just deleted.
            assignments.ForEach(x => x.I3D = 0);
            Result<List<OuToDeploymentRuleAssignmentDTO>> saveResult =
                await _deploymentRuleService.SaveOrUpdateOuToDeploymentRuleAssignments(assignments);
            if (saveResult.IsError)
            {
                _messageManager.ShowError(
                    string.Format(
                        LocalizedStrings
                            .DeploymentRuleConfigurationViewModel_SaveOuAssignments_BeimSpeichernDerZuweisungenDerOrganisationseinheitenZuDenRegelnIstFolgenderFehlerAufgetreten01,
                        Environment.NewLine, saveResult.Message), CommonStrings.Message, MessageBoxButton.OK,
                    MessageBoxImage.Hand);
                LoadingMessages.Remove(messageAdd);
                return;
            }

            LoadingMessages.Remove(messageAdd);
        }

        /// <summary>
        /// Opens the add-rule dialog and hands it SaveAndAddNewRule as the callback that stores the
        /// new rule.
        /// </summary>
        private void AddRule()
        {
            AddDeploymentRuleViewModel viewModel = IoC.Get<AddDeploymentRuleViewModel>();
            // Count + 1 puts the new rule at the end: with three rules listed it gets sort order
            // 4.
            viewModel.Initialize(SaveAndAddNewRule, _customerI3D, RuleViewModels.Count + 1);

            var windowSettings = WindowSettings.WithSize(485, 300, 485, 300);
            _windowManager.ShowDialogAsync(viewModel, settings: windowSettings);
        }

        /// <summary>
        /// Returns null when saving fails, so the dialog can tell the rule was not stored; on
        /// success the saved rule, not the one passed in, is added to the list and becomes
        /// SelectedRule as the last entry.
        /// </summary>
        private async Task<DeploymentRule> SaveAndAddNewRule(DeploymentRule rule)
        {
            rule = await SaveRule(rule);

            if (rule == null) return null;

            // Adding to RuleViewModels raises CollectionChanged, which renumbers SortOrder by
            // position.
            AddRuleViewModels(new List<DeploymentRule> { rule }, false);
            return rule;
        }

        /// <summary>
        /// Saves a single rule and returns it rebuilt from the first DTO the service sends back;
        /// returns null on error or when the service returns an empty list.
        /// </summary>
        private async Task<DeploymentRule> SaveRule(DeploymentRule rule)
        {
            LoadingMessage message = new LoadingMessage(LocalizedStrings.DeploymentRuleConfigurationViewModel_SaveRule_SpeichereRegel);
            LoadingMessages.Add(message);
            Result<List<DeploymentRuleDTO>> result =
                await _deploymentRuleService.SaveOrUpdateDeploymentRules(new List<DeploymentRuleDTO>
                    {rule.ToDto()});
            if (result.IsError)
            {
                _messageManager.ShowError(
                    string.Format(
                        LocalizedStrings
                            .DeploymentRuleConfigurationViewModel_SaveRule_BeimHinzufügenDerNeuenRegelIstFolgenderFehlerAufgetreten01,
                        Environment.NewLine, result.Message), CommonStrings.Message, MessageBoxButton.OK,
                    MessageBoxImage.Hand);
                LoadingMessages.Remove(message);
                return null;
            }

            LoadingMessages.Remove(message);

            if (result.Data.Count == 0) return null;
            return new DeploymentRule(result.Data.First());
        }

        /// <summary>
        /// Removes the selected rule on the server first and drops it from the list only after the
        /// delete succeeds; does nothing when no rule is selected.
        /// </summary>
        private async Task DeleteRule()
        {
            if (SelectedRule == null) return;

            DeploymentRuleViewModel rule = SelectedRule;
            // The selection is cleared before the call and put back only if the delete fails.
            SelectedRule = null;

            LoadingMessage message = new LoadingMessage(LocalizedStrings.DeploymentRuleConfigurationViewModel_DeleteRule_LöscheRegel);
            LoadingMessages.Add(message);
            Result<List<int>> result = await _deploymentRuleService.DeleteDeploymentRules(
                new DeploymentRuleFilter
                {
                    RuleI3Ds = rule.Rule.I3D.ObjectToList()
                });
            if (result.IsError)
            {
                _messageManager.ShowError(
                    string.Format(
                        LocalizedStrings
                            .DeploymentRuleConfigurationViewModel_DeleteRule_BeimLöschenDerRegelIstFolgenderFehlerAufgetreten01,
                        Environment.NewLine, result.Message), CommonStrings.Message, MessageBoxButton.OK,
                    MessageBoxImage.Hand);
                SelectedRule = rule;
                LoadingMessages.Remove(message);
                return;
            }

            // Removing the rule raises CollectionChanged, which renumbers the remaining rules
            // locally: after deleting the second of rules 1, 2 and 3 they become 1 and 2, and the
            // new orders reach the server only with the next SaveAll.
            RuleViewModels.Remove(rule);
            LoadingMessages.Remove(message);
        }

        /// <summary>
        /// Loads in two stages because the assignment queries need the rule ids from the first
        /// stage; child view models are built only after both stages, once packages, OUs and
        /// assignments are all set.
        /// </summary>
        public async Task Initialize(int customerI3D)
        {
            // Must be set before the rule load starts, because LoadDeploymentRules reads it for
            // its filter.
            _customerI3D = customerI3D;
            Task<List<DeploymentRule>> templateRulesTask = LoadDeploymentRuleTemplates();
            Task<List<DeploymentRule>> deploymentRulesTask = LoadDeploymentRules();
            // The collections exist before AddRuleViewModels runs; the handler is not attached
            // yet, so these adds do not renumber or trigger the template check.
            RuleViewModels = new ObservableCollection<DeploymentRuleViewModel>();
            TemplateRuleViewModels = new ObservableCollection<DeploymentRuleViewModel>();

            await Task.WhenAll(templateRulesTask, deploymentRulesTask, LoadAllPackages(), LoadAdOus(), LoadCustomOus());
            // The first WhenAll has finished, so reading Result here returns the loaded rule lists
            // without waiting.
            await Task.WhenAll(LoadOuAssignments(deploymentRulesTask.Result),
                LoadPackageAssignments(deploymentRulesTask.Result), LoadTemplatePackageAssignments(templateRulesTask.Result));

            AddRuleViewModels(deploymentRulesTask.Result, false);
            AddRuleViewModels(templateRulesTask.Result, true);

            _isInitialized = true;
            // Rebuilds the list ordered by the stored SortOrder and attaches the change handler
            // only to this final collection.
            RuleViewModels =
                new ObservableCollection<DeploymentRuleViewModel>(
                    RuleViewModels.OrderBy(x => x.Rule.SortOrder));
            RuleViewModels.CollectionChanged += RuleViewModels_CollectionChanged;
            // Closes gaps in the stored order: sort orders 5, 2 and 9 are ordered as 2, 5, 9 and
            // renumbered to 1, 2, 3.
            UpdateListSortOrder();
        }

        /// <summary>
        /// Returns an empty list after showing the error, so Initialize goes on with no customer
        /// rules instead of failing.
        /// </summary>
        private async Task<List<DeploymentRule>> LoadDeploymentRules()
        {
            LoadingMessage message = new LoadingMessage(LocalizedStrings.DeploymentRuleConfigurationViewModel_LoadDeploymentRules_LadeRegeln);
            LoadingMessages.Add(message);
            Result<List<DeploymentRuleDTO>> result = await _deploymentRuleService.GetDeploymentRules(
                new DeploymentRuleFilter
                {
                    CustomerI3Ds = _customerI3D.ObjectToList()
                });
            if (result.IsError)
            {
                _messageManager.ShowError(
                    string.Format(
                        LocalizedStrings
                            .DeploymentRuleConfigurationViewModel_LoadDeploymentRules_BeimLadenDerRegelnIstFolgenderFehlerAufgetreten01,
                        Environment.NewLine, result.Message), CommonStrings.Message, MessageBoxButton.OK,
                    MessageBoxImage.Hand);
                LoadingMessages.Remove(message);
                return new List<DeploymentRule>();
            }

            LoadingMessages.Remove(message);
            return new List<DeploymentRule>(result.Data.Select(x => new DeploymentRule(x)));
        }

        /// <summary>
        /// Loads all template rules through the IsTemplate filter alone, without a customer filter;
        /// returns an empty list on error.
        /// </summary>
        private async Task<List<DeploymentRule>> LoadDeploymentRuleTemplates()
        {
            LoadingMessage message = new LoadingMessage(LocalizedStrings.DeploymentRuleConfigurationViewModel_LoadDeploymentRuleTemplates_LadeVorlagen);
            LoadingMessages.Add(message);
            Result<List<DeploymentRuleDTO>> result = await _deploymentRuleService.GetDeploymentRules(
                new DeploymentRuleFilter
                {
                    IsTemplate = true
                });
            if (result.IsError)
            {
                _messageManager.ShowError(
                    string.Format(
                        LocalizedStrings
                            .DeploymentRuleConfigurationViewModel_LoadDeploymentRuleTemplates_BeimLadenDerVorlagenIstFolgenderFehlerAufgetreten01,
                        Environment.NewLine, result.Message), CommonStrings.Message, MessageBoxButton.OK,
                    MessageBoxImage.Hand);
                LoadingMessages.Remove(message);
                return new List<DeploymentRule>();
            }

            LoadingMessages.Remove(message);
            return new List<DeploymentRule>(result.Data.Select(x => new DeploymentRule(x)));
        }

        private async Task LoadAllPackages()
        {
            LoadingMessage message = new LoadingMessage(LocalizedStrings.DeploymentRuleConfigurationViewModel_LoadAllPackages_LadePakete);
            LoadingMessages.Add(message);
            // The package query and the building of the package view models run on a thread-pool
            // thread; Packages is set back on the calling context after the await.
            List<PackageViewModel> packages = await Task.Run(async () =>
            {
                Result<IList<DeployablePackageDTO>> result =
                    await _packageManagerService.GetDeployablePackages(new DeployablePackageFilter
                        { LoadVersionList = true });
                // A failed package query gives an empty list without an error message.
                if (!result.IsSuccess) return new List<PackageViewModel>();
                List<PackageViewModel> viewModels = new List<PackageViewModel>();

                foreach (PackageViewModel packageViewModel in result.Data.Select(package =>
                             new PackageViewModel(package, _messageManager, _packageManagerService)))
                {
                    // FirstOrDefault runs the lazy ordering inside the try, so a version string
                    // that System.Version cannot parse throws here; comparing as Version picks
                    // 1.10.0 over 1.9.0, where comparing strings would pick 1.9.0.
                    try
                    {
                        packageViewModel.SelectedVersion =
                            packageViewModel.Versions?.OrderByDescending(x => new Version(x.Version)).FirstOrDefault();
                    }
                    catch (Exception)
                    {
                        // If any version string fails to parse, the highest I3D is chosen as the
                        // selected version instead.
                        packageViewModel.SelectedVersion =
                            packageViewModel.Versions?.OrderByDescending(x => x.I3D).FirstOrDefault();
                    }

                    viewModels.Add(packageViewModel);
                }

                return viewModels;
            });
            // Packages are shown ordered by vendor, then by name.
            Packages = new ObservableCollection<PackageViewModel>(packages.OrderBy(x => x.Vendor)
                .ThenBy(x => x.Name));
            LoadingMessages.Remove(message);
        }

        private async Task LoadAdOus()
        {
            LoadingMessage message = new LoadingMessage(LocalizedStrings.DeploymentRuleConfigurationViewModel_LoadAdOus_LadeActiveDirectoryOrganisationseinheiten);
            LoadingMessages.Add(message);
            Result<AssetManagementADOrganizationalUnitResponseDTO> result =
                await Task.Run(() => _adService.GetAllAssetManagementAdOrganizationalUnitsByCustomer(_customerI3D));
            if (result.IsError)
            {
                _messageManager.ShowError(
                    string.Format(
                        LocalizedStrings
                            .DeploymentRuleConfigurationViewModel_LoadAdOus_BeimLadenDerActiveDirectoryOrganisationseinheitenIstFolgenderFehlerAufgetreten01,
                        Environment.NewLine, result.Message), CommonStrings.Message, MessageBoxButton.OK,
                    MessageBoxImage.Hand);
                LoadingMessages.Remove(message);
                return;
            }

            // The OU list is taken from the Result property of the response DTO.
            AdOus = new ObservableCollection<AssetManagementADOrganizationalUnitDTO>(result.Data.Result);
            LoadingMessages.Remove(message);
        }

        private async Task LoadCustomOus()
        {
            LoadingMessage message = new LoadingMessage(LocalizedStrings.DeploymentRuleConfigurationViewModel_LoadCustomOus_LadeBrimevanOrganisationseinheiten);
            LoadingMessages.Add(message);
            Result<List<AssetManagementOrgUnitDTO>> result =
                await Task.Run(() => _orgUnitService.GetAllOrgUnitsFromCustomer(_customerI3D));
            if (result.IsError)
            {
                // Unlike the other loaders, shows the service message as it is, without a
                // localized text around it.
                _messageManager.ShowError(result.Message, CommonStrings.Message, MessageBoxButton.OK,
                    MessageBoxImage.Hand);
                LoadingMessages.Remove(message);
                return;
            }

            CustomOus = new ObservableCollection<AssetManagementOrgUnitDTO>(result.Data);
            LoadingMessages.Remove(message);
        }

        /// <summary>
        /// Sets _ouAssignments on every path, including errors, because AddRuleViewModels passes it
        /// on to each child view model.
        /// </summary>
        private async Task LoadOuAssignments(List<DeploymentRule> rules)
        {
            // With no rules there is nothing to query, so the service call is skipped and the
            // collection is left empty.
            if (rules.Count == 0)
            {
                _ouAssignments = new ObservableCollection<OuToDeploymentRuleAssignment>();
                return;
            }

            LoadingMessage message = new LoadingMessage(LocalizedStrings.DeploymentRuleConfigurationViewModel_LoadOuAssignments_LadeZuweisungenZuOrganisationseinheiten);
            LoadingMessages.Add(message);
            Result<List<OuToDeploymentRuleAssignmentDTO>> result =
                await _deploymentRuleService.GetOuToDeploymentRuleAssignments(new OuToDeploymentRuleAssignmentFilter
                {
                    RuleI3Ds = rules.Select(x => x.I3D).ToList()
                });
            if (result.IsError)
            {
                _messageManager.ShowError(
                    string.Format(
                        LocalizedStrings
                            .DeploymentRuleConfigurationViewModel_LoadOuAssignments_BeimLadenDerZuweisungenDerOrganisationseinheitenZuDenRegelnIstFolgenderFehlerAufgetreten01,
                        Environment.NewLine, result.Message), CommonStrings.Message, MessageBoxButton.OK,
                    MessageBoxImage.Hand);
                _ouAssignments = new ObservableCollection<OuToDeploymentRuleAssignment>();
                LoadingMessages.Remove(message);
                return;
            }

            _ouAssignments =
                new ObservableCollection<OuToDeploymentRuleAssignment>(result.Data.Select(x =>
                    new OuToDeploymentRuleAssignment(x)));
            LoadingMessages.Remove(message);
        }

        /// <summary>
        /// Same pattern as LoadOuAssignments for package assignments of the customer's rules.
        /// </summary>
        private async Task LoadPackageAssignments(List<DeploymentRule> rules)
        {
            if (rules.Count == 0)
            {
                _packageAssignments = new ObservableCollection<PackageToDeploymentRuleAssignment>();
                return;
            }

            LoadingMessage message = new LoadingMessage(LocalizedStrings.DeploymentRuleConfigurationViewModel_LoadPackageAssignments_LadeZuweisungenZuPaketen);
            LoadingMessages.Add(message);
            Result<List<PackageToDeploymentRuleAssignmentDTO>> result =
                await _deploymentRuleService.GetPackageToDeploymentRuleAssignments(
                    new PackageToDeploymentRuleAssignmentFilter
                    {
                        RuleI3Ds = rules.Select(x => x.I3D).ToList()
                    });
            if (result.IsError)
            {
                _messageManager.ShowError(
                    string.Format(
                        LocalizedStrings
                            .DeploymentRuleConfigurationViewModel_LoadPackageAssignments_BeimLadenDerZuweisungenDerPaketeZuDenRegelnIstFolgenderFehlerAufgetreten01,
                        Environment.NewLine, result.Message), CommonStrings.Message, MessageBoxButton.OK,
                    MessageBoxImage.Hand);
                _packageAssignments = new ObservableCollection<PackageToDeploymentRuleAssignment>();
                LoadingMessages.Remove(message);
                return;
            }

            _packageAssignments =
                new ObservableCollection<PackageToDeploymentRuleAssignment>(result.Data.Select(x =>
                    new PackageToDeploymentRuleAssignment(x)));
            LoadingMessages.Remove(message);
        }

        /// <summary>
        /// Loads package assignments for the template rules into their own collection; no OU
        /// assignments are loaded for templates.
        /// </summary>
        private async Task LoadTemplatePackageAssignments(List<DeploymentRule> rules)
        {
            if (rules.Count == 0)
            {
                _packageTemplateAssignments = new ObservableCollection<PackageToDeploymentRuleAssignment>();
                return;
            }

            LoadingMessage message = new LoadingMessage(LocalizedStrings.DeploymentRuleConfigurationViewModel_LoadTemplatePackageAssignments_LadeZuweisungenZuVorlagen);
            LoadingMessages.Add(message);
            Result<List<PackageToDeploymentRuleAssignmentDTO>> result =
                await _deploymentRuleService.GetPackageToDeploymentRuleAssignments(
                    new PackageToDeploymentRuleAssignmentFilter
                    {
                        RuleI3Ds = rules.Select(x => x.I3D).ToList()
                    });
            if (result.IsError)
            {
                _messageManager.ShowError(
                    string.Format(
                        LocalizedStrings
                            .DeploymentRuleConfigurationViewModel_LoadTemplatePackageAssignments_BeimLadenDerZuweisungenDerPaketeZuDenVorlagenIstFolgenderFehlerAufgetreten01,
                        Environment.NewLine, result.Message), CommonStrings.Message, MessageBoxButton.OK,
                    MessageBoxImage.Hand);
                _packageTemplateAssignments = new ObservableCollection<PackageToDeploymentRuleAssignment>();
                LoadingMessages.Remove(message);
                return;
            }

            _packageTemplateAssignments =
                new ObservableCollection<PackageToDeploymentRuleAssignment>(result.Data.Select(x =>
                    new PackageToDeploymentRuleAssignment(x)));
            LoadingMessages.Remove(message);
        }

        /// <summary>
        /// Attached only at the end of Initialize; any add, remove or move in RuleViewModels
        /// renumbers SortOrder and checks for a template placed in the list.
        /// </summary>
        private void RuleViewModels_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (!_isInitialized) return;

            UpdateListSortOrder();
            // The template check runs without being awaited, so the handler returns before the
            // copy is saved.
            CheckForTemplates().Forget();
        }

        /// <summary>
        /// Turns the first template found in the customer list into a customer rule: id 0 so it is
        /// stored as a new record, this customer's id, IsTemplate false and OUs shown, then saves
        /// it.
        /// </summary>
        private async Task CheckForTemplates()
        {
            DeploymentRuleViewModel template = RuleViewModels.FirstOrDefault(x => x.Rule.IsTemplate);
            // Only one template is converted per change; because its IsTemplate flag is cleared
            // before saving, later calls do not pick it again, even if the save fails.
            if (template == null) return;
            template.Rule.I3D = 0;
            template.Rule.CustomerI3D = _customerI3D;
            template.Rule.IsTemplate = false;
            template.ShowOus = true;
            DeploymentRule rule = await SaveRule(template.Rule);
            if (rule == null) return;
            // After saving, the view model gets the saved rule and its package assignments are
            // moved to the new rule id, so the next SaveAll stores them under the copy and not
            // under the template.
            template.Rule = rule;
            foreach (PackageToDeploymentRuleAssignment assignment in template.PackageAssignments)
            {
                assignment.RuleI3D = rule.I3D;
            }
        }

        /// <summary>
        /// Writes 1-based positions into SortOrder, so the list order is what gets saved: the third
        /// entry gets 3.
        /// </summary>
        private void UpdateListSortOrder()
        {
            for (int i = 1; i <= RuleViewModels.Count; i++)
            {
                RuleViewModels[i - 1].Rule.SortOrder = i;
            }
        }

        /// <summary>
        /// IsLoading stays true while any message is pending; when the first message added is
        /// removed, the next pending one is shown, and with none left LoadingMessage becomes null.
        /// </summary>
        private void LoadingMessagesOnCollectionChanged(object sender,
            NotifyCollectionChangedEventArgs notifyCollectionChangedEventArgs)
        {
            IsLoading = LoadingMessages.Count > 0;
            LoadingMessage = LoadingMessages.FirstOrDefault()?.Message;
        }

        /// <summary>
        /// Builds a child view model for each rule from the container and gives it the shared
        /// package, OU and assignment collections; template rules get the template package
        /// assignments and go to TemplateRuleViewModels.
        /// </summary>
        private void AddRuleViewModels(List<DeploymentRule> rules, bool isTemplateList)
        {
            foreach (DeploymentRule rule in rules)
            {
                DeploymentRuleViewModel viewModel = IoC.Get<DeploymentRuleViewModel>();
                viewModel.Initialize(isTemplateList, rule, isTemplateList ? _packageTemplateAssignments : _packageAssignments, Packages,
                    _ouAssignments, AdOus, CustomOus);
                if (isTemplateList)
                {
                    TemplateRuleViewModels.Add(viewModel);
                }
                else
                {
                    RuleViewModels.Add(viewModel);
                }
            }

            // Only customer rules change the selection: the last entry added to RuleViewModels
            // becomes SelectedRule, while loading templates leaves the selection unchanged.
            if (!isTemplateList)
            {
                SelectedRule = RuleViewModels.LastOrDefault();
            }
        }
    }
}
