/*
 * Loads Windows Update policy templates, policy assignments, customers, customer sites and devices
 * in parallel. It builds them into a global tree and a customer, site, device-kind and device
 * tree, where each node carries an optional policy template, and writes changed choices back as
 * assignments. DoInitialize and Reload run the same sequence: LoadData fills the loaded lists and
 * _errorMessages, any error aborts with one combined message, otherwise WinUpdatesHelper builds
 * both trees and the templates are listed sorted by name. Save compares every tree node with the
 * loaded assignment snapshot, deletes, then inserts or updates, and reloads so the snapshot
 * matches the server again.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using TaldaLia.Bradefen.WebServices.Entities.CustomerArea;
using TaldaLia.Bradefen.WebServices.Entities.Sales.Customers;
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate;
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.DataTransferObjects;
using ComputerType = TaldaLia.Bradefen.WebServices.Entities.WinUpdate.DataTransferObjects.DeviceKind;
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Filter;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Monitoring.Helper;
using Bradefen.Data.WebServices.Sales.Customers;
using Bradefen.Interfaces.ItPlaner;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using static DocuBoard.Logging.DocuBoardLogging;
using DocuBoard.WPF.Implementations;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.WinUpdates.Helper;
using DocuBoard.WPF.Views.WinUpdates.Models;
using Zenvirix.MVVM.Util.Implementations.Manager;
using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.WinUpdates.Views.Policy.Tabs.Templates.HierarchicalAssignments
{
    /// <summary>
    /// View model for the policy assignment window; it overrides the base class's DoInitialize and
    /// Save hooks and reports through the inherited MessageManager.
    /// </summary>
    public class HierarchicalAssignmentViewModel : RiverViewModel     
    {
        private readonly ICustomerService _customerService;
        private readonly ICustomerSiteService _customerSiteService;
        
        private readonly IAssetManagementServerService _serverService;
        private readonly IWindowsUpdateService _windowsUpdateService;

        
        /// <summary>
        /// Every template returned by the service; both trees and PolicyTemplates are built from
        /// it. Reload does not clear it; LoadPolicyTemplates replaces it only when the call
        /// succeeds.
        /// </summary>
        private List<WindowsUpdatePolicyDTO> _allPolicyTemplates;
        
        private ObservableCollection<CustomerWithPolicyTreeModel> _customerTree;

        /// <summary>
        /// Collects one localized message per failed loader during LoadData; DoInitialize and
        /// Reload join, show and clear it.
        /// </summary>
        private List<string> _errorMessages;

        private ObservableCollection<CustomerWithPolicyTreeModel> _globalTree;

        /// <summary>
        /// Assignments as last loaded from the server. Save matches tree nodes against this
        /// snapshot to choose between delete, update and insert, so it has to reflect the current
        /// server state.
        /// </summary>
        private List<WindowsUpdatePolicyAssignmentDTO> _loadedAssignments;

        private List<CustomerPreviewDTO> _loadedCustomers;

        private List<CustomerSiteDTO> _loadedCustomerSites;

        private List<AssetManagementDeviceDTO> _loadedDevices;
        
        private ObservableCollection<WindowsUpdatePolicyDTO> _policyTemplates;


        /// <summary>
        /// Only the first item of this collection is read, both when CustomerTree is built and in
        /// Save.
        /// </summary>
        public ObservableCollection<CustomerWithPolicyTreeModel> GlobalTree
        {
            get => _globalTree;
            set => Set(ref _globalTree, value);
        }

        /// <summary>
        /// Customer nodes whose sites, device kinds and devices are walked level by level in Save.
        /// </summary>
        public ObservableCollection<CustomerWithPolicyTreeModel> CustomerTree
        {
            get => _customerTree;
            set => Set(ref _customerTree, value);
        }

        /// <summary>
        /// Bound list of templates kept sorted by name; refilled from _allPolicyTemplates after
        /// every successful load.
        /// </summary>
        public ObservableCollection<WindowsUpdatePolicyDTO> PolicyTemplates
        {
            get => _policyTemplates;
            set => Set(ref _policyTemplates, value);
        }

        /// <summary>
        /// InitLists runs before the services are stored so every list and bound collection exists
        /// before DoInitialize or any loader touches them.
        /// </summary>
        public HierarchicalAssignmentViewModel(IMessageManager messageManager, IWindowsUpdateService windowsUpdateService,
            ICustomerService customerService, ICustomerSiteService customerSiteService, IAssetManagementServerService assetManagementServerService)
            : base(messageManager, LocalizedStrings.HierarchicalAssignmentViewModel_HierarchicalAssignmentViewModel_WindowsUpdate_Richtlinienzuweisungen, WindowSettings.WithSize(1024, 768, 1024, 768), true)
        {
            InitLists();
            _windowsUpdateService = windowsUpdateService;
            _customerService = customerService;
            _customerSiteService = customerSiteService;
            _serverService = assetManagementServerService;
        }

        /// <summary>
        /// Adds nothing to the base commands; Save is reached through the base class's override
        /// hook.
        /// </summary>
        public override void InitCommands()
        {
            base.InitCommands();
        }

        /// <summary>
        /// Every list starts empty, so a loader that fails on the first load leaves an empty list
        /// rather than null. The bound collections go through their setters so Set can raise change
        /// notifications.
        /// </summary>
        private void InitLists()
        {
            _errorMessages = new List<string>();
            _allPolicyTemplates = new List<WindowsUpdatePolicyDTO>();
            _loadedAssignments = new List<WindowsUpdatePolicyAssignmentDTO>();
            _loadedCustomers = new List<CustomerPreviewDTO>();
            _loadedCustomerSites = new List<CustomerSiteDTO>();
            _loadedDevices = new List<AssetManagementDeviceDTO>();
            GlobalTree = new ObservableCollection<CustomerWithPolicyTreeModel>();
            CustomerTree = new ObservableCollection<CustomerWithPolicyTreeModel>();
            PolicyTemplates = new ObservableCollection<WindowsUpdatePolicyDTO>();
        }

        /// <summary>
        /// Entry point for the first load; Reload repeats the same steps after emptying the lists.
        /// </summary>
        protected override async Task DoInitialize()
        {
            await LoadData();
            // Any loader failure stops here before the trees are built, so no tree is shown from
            // partial data. Clearing the messages keeps them from being shown again by a later
            // Reload.
            if (_errorMessages.Any())
            {
                MessageManager.ShowError(string.Join(Environment.NewLine, _errorMessages),
                    LocalizedStrings.MicrosoftPatchManagementSettingsViewModel_Initialize_Es_sind_Fehler_aufgetreten);
                _errorMessages.Clear();
                return;
            }
            // The global tree is built first because its first node is an argument when the
            // customer tree is built.
            GlobalTree.AddRange(WinUpdatesHelper.GenerateGlobalTreeData(_allPolicyTemplates, _loadedAssignments));            
            // First throws if GenerateGlobalTreeData returned no items, so this relies on it
            // returning at least one global node.
            CustomerTree.AddRange(WinUpdatesHelper.GenerateTreeData(_loadedCustomers, _loadedCustomerSites, _loadedDevices, _allPolicyTemplates, _loadedAssignments, GlobalTree.First()));
            
            foreach (var item in _allPolicyTemplates)
            {
                // AddSorted inserts by Name instead of appending, so the list stays ordered
                // whatever order the service returned the templates in.
                PolicyTemplates.AddSorted(item, x => x.Name, false);
            }
        }
        
        /// <summary>
        /// Empties the loaded lists and both trees, then repeats the DoInitialize steps. Save calls
        /// it last so that inserted assignments appear in _loadedAssignments; without that, a
        /// second Save would find no match for them and insert them again.
        /// </summary>
        private async Task Reload()
        {
            _policyTemplates.Clear();
            _loadedAssignments.Clear();
            _loadedCustomers.Clear();
            _loadedCustomerSites.Clear();
            _loadedDevices.Clear();
            GlobalTree.Clear();
            CustomerTree.Clear();
            PolicyTemplates.Clear();
            // Each successful loader replaces its field, and a failed one leaves the list emptied
            // just above, apart from _allPolicyTemplates.
            await LoadData();
            if (_errorMessages.Any())
            {
                MessageManager.ShowError(string.Join(Environment.NewLine, _errorMessages),
                    LocalizedStrings.MicrosoftPatchManagementSettingsViewModel_Initialize_Es_sind_Fehler_aufgetreten);
                _errorMessages.Clear();
                return;
            }
            
            GlobalTree.AddRange(WinUpdatesHelper.GenerateGlobalTreeData(_allPolicyTemplates, _loadedAssignments));
            
            CustomerTree.AddRange(WinUpdatesHelper.GenerateTreeData(_loadedCustomers, _loadedCustomerSites, _loadedDevices, _allPolicyTemplates, _loadedAssignments, GlobalTree.First()));
            
            foreach (var item in _allPolicyTemplates)
            {
                PolicyTemplates.AddSorted(item, x => x.Name, false);
            }
        }

        /// <summary>
        /// Runs all five loaders at once and waits for every one, so one failing call does not stop
        /// the others. Each writes only its own field and, on failure, adds a message to
        /// _errorMessages.
        /// </summary>
        private async Task LoadData()
        {
            await Task.WhenAll(LoadPolicyTemplates(), LoadPolicyAssignments(), LoadCustomers(),  LoadCustomerSites(), LoadDevices());
        }

        /// <summary>
        /// Every loader follows the same pattern: call the service, and on IsError record a
        /// localized message, log the result's Message and Exception and keep the previous list.
        /// Otherwise it replaces the field with the returned data.
        /// </summary>
        private async Task LoadPolicyTemplates()
        {
            var list = await _windowsUpdateService.GetAllWindowsUpdatePolicyTemplates();
            if (list.IsError)
            {
                _errorMessages.Add(LocalizedStrings.HierarchicalAssignmentViewModel_LoadPolicyTemplates_Es_ist_ein_Fehler_beim_Laden_der_Richtlinien_aufgetreten_);
                DocuBoardUiLogger.Error($"In {GetType()}-Methode{Environment.NewLine}-{list.Message}", list.Exception);
                return; 
            }
            _allPolicyTemplates = list.Data;
        }

        private async Task LoadPolicyAssignments()
        {
            // A filter with no properties set is passed, and whatever comes back is the full list
            // Save compares against.
            var list = await _windowsUpdateService.GetWindowsUpdatePolicyAssignmentsByFilter(new WindowsUpdatePolicyFilter());
            if (list.IsError)
            {
                _errorMessages.Add(LocalizedStrings.HierarchicalAssignmentViewModel_LoadPolicyAssignments_Es_ist_ein_Fehler_beim_Laden_der_Zuweisungen_aufgetreten_);
                DocuBoardUiLogger.Error($"In {GetType()}-Methode{Environment.NewLine}-{list.Message}", list.Exception);
                return; 
            }
            _loadedAssignments = list.Data;
        }

        private async Task LoadCustomers()
        {
            // Customers are taken from the search for customers with asset management entries, and
            // only these get nodes in the customer tree.
            var list = await _customerService.SearchCustomersWithAssetManagementEntrys();
            if (list.IsError)
            {
                _errorMessages.Add(LocalizedStrings.HierarchicalAssignmentViewModel_LoadCustomers_Es_ist_ein_Fehler_beim_Laden_der_Kunden_aufgetreten_);
                DocuBoardUiLogger.Error($"In {GetType()}-Methode{Environment.NewLine}-{list.Message}", list.Exception);
                return; 
            }
            // The returned data is copied into a new list with ToList before it is stored.
            _loadedCustomers = list.Data.ToList();
        }

        private async Task LoadCustomerSites()
        {
            // Sites are requested with a filter that has no properties set, in the same way as
            // assignments and devices.
            var list = await _customerSiteService.GetCustomerSites(new CustomerSiteFilter());
            if (list.IsError)
            {
                _errorMessages.Add(LocalizedStrings.HierarchicalAssignmentViewModel_LoadCustomerSites_Es_ist_ein_Fehler_beim_Laden_der_Standorte_aufgetreten_);
                DocuBoardUiLogger.Error($"In {GetType()}-Methode{Environment.NewLine}-{list.Message}", list.Exception);
                return; 
            }
            _loadedCustomerSites = list.Data;
        }

        private async Task LoadDevices()
        {
            var list = await _serverService.GetAssetManagementDeviceByFilter(new AssetManagementDeviceFilter());
            if (list.IsError)
            {
                _errorMessages.Add(LocalizedStrings.HierarchicalAssignmentViewModel_LoadDevices_Es_ist_ein_Fehler_beim_Laden_der_Geräte_aufgetreten_);
                DocuBoardUiLogger.Error($"In {GetType()}-Methode{Environment.NewLine}-{list.Message}", list.Exception);
                return; 
            }
            // Devices are read from the Result property of the returned data and copied into a new
            // list.
            _loadedDevices = list.Data.Result.ToList();
        }

        /// <summary>
        /// Each tree level is compared with _loadedAssignments. A node without a template but with
        /// a match is deleted. A node whose template I3D differs from the match's PolicyI3D is
        /// updated, carrying the match's I3D. A node with a template and no match is inserted
        /// without an I3D. Example: match PolicyI3D 3 and node template 5 gives an update; template
        /// null gives a delete; template 3, or no match and no template, gives nothing.
        /// </summary>
        protected override async Task Save()
        {
            // Collected across all levels and sent only after the whole walk, so nothing is
            // written while the trees are still being read.
            List<WindowsUpdatePolicyAssignmentDTO> assignmentsToSave = new List<WindowsUpdatePolicyAssignmentDTO>();
            List<WindowsUpdatePolicyAssignmentDTO> assignmentsToDelete = new List<WindowsUpdatePolicyAssignmentDTO>();

            #region Global

            // The global level holds one assignment per device kind, matched by IsGlobal and
            // category only.
            var globalItem = GlobalTree.First();

            foreach (var deviceKindTreeItem in globalItem.DeviceKinds)
            {
                // Kind Desktop maps to the Desktop category and every other kind maps to Server;
                // every category match and every saved DeviceCategory below uses the same mapping.
                var matchedAssignment = _loadedAssignments.FirstOrDefault(x => x.IsGlobal && x.DeviceCategory == (deviceKindTreeItem.Kind == ComputerType.Desktop ? ChecklistVirtualObjectKind.Desktop : ChecklistVirtualObjectKind.Server));
                
                if(matchedAssignment != null && deviceKindTreeItem.PolicyTemplate == null)
                    assignmentsToDelete.Add(matchedAssignment);

                else if (matchedAssignment != null && deviceKindTreeItem.PolicyTemplate != null)
                {
                    if (matchedAssignment.PolicyI3D != deviceKindTreeItem.PolicyTemplate.I3D)
                    {
                        assignmentsToSave.Add(new WindowsUpdatePolicyAssignmentDTO()
                        {
                            I3D = matchedAssignment.I3D,
                            PolicyI3D = deviceKindTreeItem.PolicyTemplate.I3D,
                            IsGlobal = true,
                            CustomerI3D = null,
                            CustomerSiteI3D = null,
                            DeviceCategory = deviceKindTreeItem.Kind == ComputerType.Desktop ? ChecklistVirtualObjectKind.Desktop : ChecklistVirtualObjectKind.Server,
                            DeviceI3D = null
                        });
                    }
                }
                else if (matchedAssignment == null && deviceKindTreeItem.PolicyTemplate != null)
                {
                    assignmentsToSave.Add(new WindowsUpdatePolicyAssignmentDTO()
                    {
                        PolicyI3D = deviceKindTreeItem.PolicyTemplate.I3D,
                        IsGlobal = true,
                        CustomerI3D = null,
                        CustomerSiteI3D = null,
                        DeviceCategory = deviceKindTreeItem.Kind == ComputerType.Desktop ? ChecklistVirtualObjectKind.Desktop : ChecklistVirtualObjectKind.Server,
                        DeviceI3D = null
                    });
                }
            }

            #endregion

            #region Customer

            foreach (var customerTreeItem in CustomerTree)
            {
                // A customer-level assignment is the one for this customer with no site, no
                // category and no device, which keeps it apart from the finer levels of the same
                // customer.
                var matchedAssignment = _loadedAssignments.FirstOrDefault(x => x.CustomerI3D == customerTreeItem.CustomerI3D && x.CustomerSiteI3D == null && x.DeviceCategory == null && x.DeviceI3D == null);
                
                if(matchedAssignment != null && customerTreeItem.PolicyTemplate == null)
                    assignmentsToDelete.Add(matchedAssignment);
                
                else if (matchedAssignment != null && customerTreeItem.PolicyTemplate != null)
                {
                    if (matchedAssignment.PolicyI3D != customerTreeItem.PolicyTemplate.I3D)
                    {
                        assignmentsToSave.Add(new WindowsUpdatePolicyAssignmentDTO()
                        {
                            I3D = matchedAssignment.I3D,
                            PolicyI3D = customerTreeItem.PolicyTemplate.I3D,
                            IsGlobal = false,
                            CustomerI3D = customerTreeItem.CustomerI3D,
                            CustomerSiteI3D = null,
                            DeviceCategory = null,
                            DeviceI3D = null
                        });
                    }
                }
                else if (matchedAssignment == null && customerTreeItem.PolicyTemplate != null)
                {
                    assignmentsToSave.Add(new WindowsUpdatePolicyAssignmentDTO()
                    {
                        PolicyI3D = customerTreeItem.PolicyTemplate.I3D,
                        IsGlobal = false,
                        CustomerI3D = customerTreeItem.CustomerI3D,
                        CustomerSiteI3D = null,
                        DeviceCategory = null,
                        DeviceI3D = null
                    });
                }

                #endregion

                #region Customer site

                // Sites are walked inside each customer, so every site node is compared with the
                // assignments of the customer it sits under.
                foreach (var customerSiteTreeItem in customerTreeItem.CustomerSites)
                {
                    // A site node without a CustomerSiteI3D is matched and saved with -1, so it
                    // maps to an assignment with site -1 and never to the customer-level one,
                    // whose site is null.
                    var matchedSiteAssignment = _loadedAssignments.FirstOrDefault(x => x.CustomerI3D == customerTreeItem.CustomerI3D && x.CustomerSiteI3D == (customerSiteTreeItem.CustomerSiteI3D ?? -1) && x.DeviceCategory == null && x.DeviceI3D == null);
                    
                    if(matchedSiteAssignment != null && customerSiteTreeItem.PolicyTemplate == null)
                        assignmentsToDelete.Add(matchedSiteAssignment);
                    
                    else if (matchedSiteAssignment != null && customerSiteTreeItem.PolicyTemplate != null)
                    {
                        if (matchedSiteAssignment.PolicyI3D != customerSiteTreeItem.PolicyTemplate.I3D)
                        {
                            // The saved row repeats the keys the match was found by, so the update
                            // targets the same level as the existing assignment.
                            assignmentsToSave.Add(new WindowsUpdatePolicyAssignmentDTO()
                            {
                                I3D = matchedSiteAssignment.I3D,
                                PolicyI3D = customerSiteTreeItem.PolicyTemplate.I3D,
                                IsGlobal = false,
                                CustomerI3D = customerSiteTreeItem.GetParent().CustomerI3D,
                                CustomerSiteI3D = customerSiteTreeItem.CustomerSiteI3D ?? -1,
                                DeviceCategory = null,
                                DeviceI3D = null
                            });
                        }
                    }
                    else if (matchedSiteAssignment == null && customerSiteTreeItem.PolicyTemplate != null)
                    {
                        assignmentsToSave.Add(new WindowsUpdatePolicyAssignmentDTO()
                        {
                            PolicyI3D = customerSiteTreeItem.PolicyTemplate.I3D,
                            IsGlobal = false,
                            CustomerI3D = customerSiteTreeItem.GetParent().CustomerI3D,
                            CustomerSiteI3D = customerSiteTreeItem.CustomerSiteI3D ?? -1,
                            DeviceCategory = null,
                            DeviceI3D = null
                        });
                    }

                    #endregion

                    #region Customer site devicekind

                    // Device kinds are walked below each site, apart from the global device kinds
                    // handled earlier.
                    foreach (var deviceKindTreeItem in customerSiteTreeItem.DeviceKinds)
                    {
                        // A device-kind assignment under a site needs the same customer, the same
                        // site (or -1) and the mapped category, with no device set.
                        var matchedDeviceKindAssignment = _loadedAssignments.FirstOrDefault(x => x.CustomerI3D == customerTreeItem.CustomerI3D 
                                                                                       && x.CustomerSiteI3D == (customerSiteTreeItem.CustomerSiteI3D ?? -1) 
                                                                                       && x.DeviceCategory == (deviceKindTreeItem.Kind == ComputerType.Desktop ? ChecklistVirtualObjectKind.Desktop : ChecklistVirtualObjectKind.Server) 
                                                                                       && x.DeviceI3D == null);

                        
                        if(matchedDeviceKindAssignment != null && deviceKindTreeItem.PolicyTemplate == null)
                            assignmentsToDelete.Add(matchedDeviceKindAssignment);

                        else if (matchedDeviceKindAssignment != null && deviceKindTreeItem.PolicyTemplate != null)
                        {
                            if (matchedDeviceKindAssignment.PolicyI3D != deviceKindTreeItem.PolicyTemplate.I3D)
                            {
                                // Customer and site are read by walking up from the kind node
                                // through its site node to the customer node.
                                assignmentsToSave.Add(new WindowsUpdatePolicyAssignmentDTO()
                                {
                                    I3D = matchedDeviceKindAssignment.I3D,
                                    PolicyI3D = deviceKindTreeItem.PolicyTemplate.I3D,
                                    IsGlobal = false,
                                    CustomerI3D = deviceKindTreeItem.GetSiteParent().GetParent().CustomerI3D,
                                    CustomerSiteI3D = deviceKindTreeItem.GetSiteParent().CustomerSiteI3D ?? -1,
                                    DeviceCategory = deviceKindTreeItem.Kind == ComputerType.Desktop ? ChecklistVirtualObjectKind.Desktop : ChecklistVirtualObjectKind.Server,
                                    DeviceI3D = null
                                });
                            }
                        }
                        else if (matchedDeviceKindAssignment == null && deviceKindTreeItem.PolicyTemplate != null)
                        {
                            assignmentsToSave.Add(new WindowsUpdatePolicyAssignmentDTO()
                            {
                                PolicyI3D = deviceKindTreeItem.PolicyTemplate.I3D,
                                IsGlobal = false,
                                CustomerI3D = deviceKindTreeItem.GetSiteParent().GetParent().CustomerI3D,
                                CustomerSiteI3D = deviceKindTreeItem.GetSiteParent().CustomerSiteI3D ?? -1,
                                DeviceCategory = deviceKindTreeItem.Kind == ComputerType.Desktop ? ChecklistVirtualObjectKind.Desktop : ChecklistVirtualObjectKind.Server,
                                DeviceI3D = null
                            });
                        }

                        #endregion

                        #region Device

                        // Every device node is handled in the same delete, update or insert
                        // pattern as the levels above it.
                        foreach (var deviceTreeItem in deviceKindTreeItem.Devices)
                        {
                            // Device assignments are matched by DeviceI3D alone, without checking
                            // customer, site or category.
                            var matchedDeviceAssignment = _loadedAssignments.FirstOrDefault(x => x.DeviceI3D == deviceTreeItem.DeviceI3D);

                            if(matchedDeviceAssignment != null && deviceTreeItem.PolicyTemplate == null)
                                assignmentsToDelete.Add(matchedDeviceAssignment);
                            
                            else if (matchedDeviceAssignment != null && deviceTreeItem.PolicyTemplate != null)
                            {
                                if (matchedDeviceAssignment.PolicyI3D != deviceTreeItem.PolicyTemplate.I3D)
                                {
                                    // The full chain of customer, site and category is written
                                    // with the device, taken from the device's kind node, its site
                                    // node and that site's customer node.
                                    assignmentsToSave.Add(new WindowsUpdatePolicyAssignmentDTO()
                                    {
                                        I3D = matchedDeviceAssignment.I3D,
                                        PolicyI3D = deviceTreeItem.PolicyTemplate.I3D,
                                        IsGlobal = false,
                                        CustomerI3D = deviceTreeItem.GetParent().GetSiteParent().GetParent().CustomerI3D,
                                        CustomerSiteI3D = deviceTreeItem.GetParent().GetSiteParent().CustomerSiteI3D ?? -1,
                                        DeviceCategory = deviceTreeItem.GetParent().Kind == ComputerType.Desktop ? ChecklistVirtualObjectKind.Desktop : ChecklistVirtualObjectKind.Server,
                                        DeviceI3D = deviceTreeItem.DeviceI3D
                                    });
                                }
                            }
                            else if (matchedDeviceAssignment == null && deviceTreeItem.PolicyTemplate != null)
                            {
                                assignmentsToSave.Add(new WindowsUpdatePolicyAssignmentDTO()
                                {
                                    PolicyI3D = deviceTreeItem.PolicyTemplate.I3D,
                                    IsGlobal = false,
                                    CustomerI3D = deviceTreeItem.GetParent().GetSiteParent().GetParent().CustomerI3D,
                                    CustomerSiteI3D = deviceTreeItem.GetParent().GetSiteParent().CustomerSiteI3D ?? -1,
                                    DeviceCategory = deviceTreeItem.GetParent().Kind == ComputerType.Desktop ? ChecklistVirtualObjectKind.Desktop : ChecklistVirtualObjectKind.Server,
                                    DeviceI3D = deviceTreeItem.DeviceI3D
                                });
                            }
                        }

                        #endregion

                    }
                }
            }
            
            
            
            // Deletes are sent before saves, identified only by the I3D of each matched
            // assignment.
            if (assignmentsToDelete.Any())
            {
                await _windowsUpdateService.DeleteWindowsUpdatePolicyAssignmentsByI3Ds(assignmentsToDelete.Select(x => x.I3D).ToList());
            }

            // Updates, which carry the match's I3D, and inserts, which carry none, are sent
            // together in one call.
            if (assignmentsToSave.Any())
            {
                var result = await _windowsUpdateService.SaveOrUpdateWindowsUpdatePolicyAssignments(assignmentsToSave);
                // On a failed save the method returns before the success message and Reload, so
                // the edited trees stay as the user left them.
                if (result.IsError)
                {
                    MessageManager.ShowError(LocalizedStrings.HierarchicalAssignmentViewModel_Save_Beim_Speichern_der_Zuweisungen_ist_ein_fehler_aufgetreten, LocalizedStrings.UserError_Header,
                        MessageBoxButton.OK, MessageBoxImage.Hand);
                    DocuBoardUiLogger.Error($"In {GetType()}-Methode{Environment.NewLine}-{result.Message}", result.Exception); 
                    return;
                }
            }
            
            // Also reached when both lists were empty, so the success message appears even when
            // nothing changed.
            MessageManager.Show(LocalizedStrings.HierarchicalAssignmentViewModel_Save_Die_Zuweisungen_wurden_erfolgreich_gespeichert_, LocalizedStrings.HierarchicalAssignmentViewModel_Save_Speichern_erfolgreich,
                MessageBoxButton.OK, MessageBoxImage.Asterisk);

            // Replaces the edited trees with the state just written and refreshes the snapshot the
            // next Save compares against.
            await Reload();
        }
    }
}
