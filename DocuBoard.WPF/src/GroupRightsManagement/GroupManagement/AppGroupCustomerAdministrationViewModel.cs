/*
 * Edits named customer lists, the customers checked in each and the app groups each list is
 * assigned to, then loads and saves them through the administration service. LoadData pulls lists,
 * both kinds of assignments, user groups and active customers in parallel into private caches, and
 * GenerateData rebuilds CustomerLists from those caches. The add, save and delete commands change
 * CustomerLists, and a successful save runs LoadData again so the screen shows server state.
 * Setting ShowChecked or ShowUnchecked passes both flags on to every list model, and a failed
 * customer search blocks all three commands until ResetDataOnClose clears that state.
 */
using Caliburn.Micro;
using Bradefen.Controls.Loading;
using Bradefen.Data.WebServices.Administration;
using Bradefen.Data.WebServices.Sales.Customers;
using Bradefen.Host.RestRequests;
using TaldaLia.Bradefen.WebServices.Entities;
using TaldaLia.Bradefen.WebServices.Entities.Administration.AppGroupCustomerAdministration;
using DevExpress.Mvvm;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.GroupRightsManagement.GroupManagement.AddCustomerAdministrationList;
using DocuBoard.WPF.Views.GroupRightsManagement.GroupManagement.Entities;
using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Util.Extensions;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;

namespace DocuBoard.WPF.Views.GroupRightsManagement.GroupManagement
{
    /// <summary>
    /// Caliburn screen bound to the customer list administration view; IViewModelWithLoading
    /// exposes IsLoading and LoadingMessage so the Loading scopes below can drive a busy indicator.
    /// </summary>
    public class AppGroupCustomerAdministrationViewModel : Screen, IViewModelWithLoading
    {
        #region Private Fields

        private ObservableCollection<AppGroupCustomerListModel> _customerLists;
        private AppGroupCustomerListModel _selectedCustomerList;
        private IAppGroupCustomerAdministrationService _appGroupCustomerAdministrationService;
        /// <summary>
        /// Groups, lists, assignments and customers cached by LoadData and handed to every
        /// AppGroupCustomerListModel built in GenerateData or AddNewCustomerList.
        /// </summary>
        private List<AppGroupDTO> _groups;
        private List<AppGroupCustomerListDTO> _loadedCustomerLists;
        private List<AppGroupCustomerAssignmentDTO> _appGroupCustomerAssignments;
        private List<AppGroupCustomerListToAppGroupAssignmentDTO> _appGroupCustomerListToAppGroupAssignments;
        private List<CustomerPreviewDTO> _customers;
        private bool _isListSelected;
        private bool _isLoading;
        private string _loadingMessage;
        private readonly IUserRightsService _userRightsService;
        private readonly ICustomerService _customerService;
        private readonly IWindowManager _windowManager;
        private readonly IMessageManager _messageManager;
        private bool _showChecked;
        private bool _showUnchecked;
        /// <summary>
        /// Set to true when the customer search in LoadData reports an error; CanAdd, CanSave and
        /// CanDelete then return false until ResetDataOnClose sets it back.
        /// </summary>
        private bool _deactivateAllFuntions;

        #endregion Private Fields

        #region Public Constructors

        public AppGroupCustomerAdministrationViewModel(
            IAppGroupCustomerAdministrationService appGroupCustomerAdministrationService,
            IUserRightsService userRightsService,
            ICustomerService customerService,
            IWindowManager windowManager,
            IMessageManager messageManager)
        {
            // Must run before ShowChecked and ShowUnchecked are set below, because their setters
            // call CustomerLists.Any() and would hit a null collection otherwise.
            InitializeLists();
            _appGroupCustomerAdministrationService = appGroupCustomerAdministrationService;
            _userRightsService = userRightsService;
            _customerService = customerService;
            _windowManager = windowManager;
            _messageManager = messageManager;
            // Both filters start on, and since CustomerLists is still empty here the setters skip
            // FilterCustomer.
            ShowChecked = true;
            ShowUnchecked = true;
            _deactivateAllFuntions = false;
            InitializeCommands();
        }

        #endregion Public Constructors

        #region Public Properties

        public ObservableCollection<AppGroupCustomerListModel> CustomerLists
        {
            get { return _customerLists; }
            set { Set(ref _customerLists, value, nameof(CustomerLists)); }
        }

        public bool IsListSelected
        {
            get { return _isListSelected; }
            set { Set(ref _isListSelected, value, nameof(IsListSelected)); }
        }

        public AppGroupCustomerListModel SelectedCustomerList
        {
            get
            {
                return _selectedCustomerList;
            }
            set
            {
                // A null selection clears both the selected list and IsListSelected.
                Set(ref _selectedCustomerList, value, nameof(SelectedCustomerList));
                IsListSelected = value is not null;
            }
        }

        public bool ShowChecked
        {
            get
            {
                return _showChecked;
            }
            set
            {
                Set(ref _showChecked, value, nameof(ShowChecked));
                // With no lists loaded yet there is nothing to filter, so only the flag is stored.
                if (CustomerLists.Any())
                {
                    FilterCustomer();
                }
            }
        }

        public bool ShowUnchecked
        {
            get
            {
                return _showUnchecked;
            }
            set
            {
                Set(ref _showUnchecked, value, nameof(ShowUnchecked));
                if (CustomerLists.Any())
                {
                    FilterCustomer();
                }
            }
        }

        /// <summary>
        /// Passes both flags to each list model, so for example ShowChecked true and ShowUnchecked
        /// false is applied to every list at once rather than only the selected one.
        /// </summary>
        private void FilterCustomer()
        {
            foreach (var customerList in CustomerLists)
            {
                customerList.FilterCustomers(ShowChecked, ShowUnchecked);
            }
        }

        #endregion Public Properties

        #region Loading

        public bool IsLoading
        {
            get { return _isLoading; }
            set { Set(ref _isLoading, value, nameof(IsLoading)); }
        }

        public string LoadingMessage
        {
            get { return _loadingMessage; }
            set { Set(ref _loadingMessage, value, nameof(LoadingMessage)); }
        }

        #endregion Loading

        #region Command Properties

        public ICommand AddNewCustomerListCommand { get; set; }
        public ICommand SaveCustomerListCommand { get; set; }
        public ICommand DeleteCustomerListCommand { get; set; }

        #endregion Command Properties

        #region Init

        /// <summary>
        /// Creates empty collections so the property setters and LoadData can call Any and Clear
        /// without null checks.
        /// </summary>
        private void InitializeLists()
        {
            CustomerLists = new ObservableCollection<AppGroupCustomerListModel>();

            _groups = new List<AppGroupDTO>();
            _loadedCustomerLists = new List<AppGroupCustomerListDTO>();
            _appGroupCustomerAssignments = new List<AppGroupCustomerAssignmentDTO>();
            _appGroupCustomerListToAppGroupAssignments = new List<AppGroupCustomerListToAppGroupAssignmentDTO>();
            _customers = new List<CustomerPreviewDTO>();
        }

        /// <summary>
        /// Each command is an async DevExpress command whose can-execute delegate reads
        /// _deactivateAllFuntions, and for delete also SelectedCustomerList.
        /// </summary>
        private void InitializeCommands()
        {
            AddNewCustomerListCommand = new AsyncCommand(AddNewCustomerList, CanAdd);
            SaveCustomerListCommand = new AsyncCommand(SaveCustomerList, CanSave);
            DeleteCustomerListCommand = new AsyncCommand(DeleteCustomerList, CanDelete);
        }

        #endregion Init

        #region Load Data

        /// <summary>
        /// Empties the caches first so a reload after saving does not mix old and new rows.
        /// </summary>
        public async Task LoadData()
        {
            _groups.Clear();
            _loadedCustomerLists.Clear();
            _appGroupCustomerAssignments.Clear();
            _appGroupCustomerListToAppGroupAssignments.Clear();
            _customers.Clear();

            // The using scope is disposed on every exit path, including when one of the awaited
            // calls throws.
            using (this.Loading(LocalizedStrings.AppGroupCustomerAdministrationViewModel_LoadData_Lade_Daten____))
            {
                // The four administration and group requests are started without awaiting so they
                // run at the same time as the customer search.
                var customerListsGetTask = _appGroupCustomerAdministrationService.GetAppGroupCustomerListsByFilter(new AppGroupCustomerListFilter());
                var appGroupCustomerAssignmentsGetTask = _appGroupCustomerAdministrationService.GetAppGroupCustomerAssignmentsByFilter(new AppGroupCustomerAssignmentFilter());
                var appGroupCustomerListToAppGroupAssignmentsGetTask = _appGroupCustomerAdministrationService.GetAppGroupCustomerListToAppGroupAssignmentsByFilter(new AppGroupCustomerListToAppGroupAssignmentFilter());
                var groupGroupGetTask = _userRightsService.GetUserGroups();

                // Page 1 with int.MaxValue entries per page asks for all active customer accounts
                // in a single page.
                var customerGetResult = _customerService.SearchAccountsThroughPaging(
                    new SearchAccountsThroughPagingRequest()
                    {
                        Filter = new Bradefen.Interfaces.Accounts.AccountSearchFilter()
                        {
                            IsActive = true,
                            AccountType = Bradefen.Interfaces.Accounts.AccountType.Customer,
                            SkipFilterLogic = true
                        },
                        Page = 1,
                        EntriesPerPage = int.MaxValue
                    });

                // Awaiting WhenAll means the Result reads below do not block; if any task faults,
                // the exception propagates and no cache is filled.
                await Task.WhenAll(
                    groupGroupGetTask,
                    customerListsGetTask,
                    appGroupCustomerAssignmentsGetTask,
                    appGroupCustomerListToAppGroupAssignmentsGetTask,
                    customerGetResult);

                // Groups named "Superuser" are removed before caching, so they never appear as
                // assignable groups in any list model.
                groupGroupGetTask.Result.Data.RemoveWhere(x => x.Name == "Superuser");
                _groups.AddRange(groupGroupGetTask.Result.Data);
                // These three caches are replaced by the service lists, not copied into the
                // cleared ones.
                _loadedCustomerLists = customerListsGetTask.Result.Data;
                _appGroupCustomerAssignments = appGroupCustomerAssignmentsGetTask.Result.Data;
                _appGroupCustomerListToAppGroupAssignments = appGroupCustomerListToAppGroupAssignmentsGetTask.Result.Data;
                // A customer search error is shown and sets the flag that disables the commands,
                // but GenerateData still runs, so lists are built against an empty customer cache.
                if (customerGetResult.Result.IsError)
                {
                    _deactivateAllFuntions = true;
                    _messageManager.ShowError($"{Environment.NewLine}{customerGetResult.Result.Message}", LocalizedStrings.Error, MessageBoxButton.OK, MessageBoxImage.Hand);
                }
                else
                {
                    // Only the account id and name are kept for each customer.
                    foreach (var accountSearchItemDTO in customerGetResult.Result.Data.Result)
                    {
                        _customers.Add(new CustomerPreviewDTO()
                        {
                            I3D = accountSearchItemDTO.I3D,
                            Name = accountSearchItemDTO.AccountName,
                        });
                    }
                }

                GenerateData();
            }
        }

        #endregion Load Data

        /// <summary>
        /// Rebuilds CustomerLists only from lists loaded from the server, so a list that was added
        /// in the dialog but not saved disappears after any reload.
        /// </summary>
        private void GenerateData()
        {
            CustomerLists.Clear();
            foreach (var customerListGetDTO in _loadedCustomerLists)
            {
                // Each model receives the full caches together with the current filter flags.
                CustomerLists.AddSorted(new AppGroupCustomerListModel(
                    customerListGetDTO,
                    _appGroupCustomerListToAppGroupAssignments,
                    _appGroupCustomerAssignments,
                    _groups,
                    _customers,
                    ShowChecked,
                    ShowUnchecked), f => f.Name, sort: false);
            }
        }

        /// <summary>
        /// Called when the screen closes, so the next load starts with the commands enabled and no
        /// selected list.
        /// </summary>
        public void ResetDataOnClose()
        {
            _deactivateAllFuntions = false;
            SelectedCustomerList = null;
        }

        #region AddCustomerList

        private bool CanAdd() => !_deactivateAllFuntions;

        /// <summary>
        /// Opens the name dialog and adds a list model only in memory; nothing is sent to the
        /// service until SaveCustomerList runs.
        /// </summary>
        private async Task AddNewCustomerList()
        {
            var newViewModel = IoC.Get<AddNewCustomerListViewModel>();
            dynamic settings = new System.Dynamic.ExpandoObject();
            settings.ResizeMode = ResizeMode.NoResize;
            settings.Width = 120;
            settings.Height = 400;
            settings.SizeToContent = SizeToContent.Manual;
            // Any dialog result other than true, such as cancelling, leaves CustomerLists
            // unchanged.
            if (!(bool)(await _windowManager.ShowDialogAsync(newViewModel, null, settings)))
            {
                return;
            }

            var newList = new AppGroupCustomerListModel(
                    newViewModel.Name,
                    _groups,
                    _customers,
                    ShowChecked,
                    ShowUnchecked);
            CustomerLists.AddSorted(newList, f => f.Name, sort: false);
            // Selecting the new list sets IsListSelected, so the view can show its customers and
            // groups right away.
            SelectedCustomerList = newList;
        }

        #endregion AddCustomerList

        #region SaveCustomerList

        private bool CanSave()
        {
            return !_deactivateAllFuntions;
        }

        /// <summary>
        /// Saves in stages, and each stage runs only if the previous one returned no error: the
        /// lists themselves, then the customer assignments are deleted and written again, then the
        /// group assignments are deleted and written again.
        /// </summary>
        private async Task SaveCustomerList()
        {
            var customersToSave = new List<AppGroupCustomerListDTO>();
            var customerListToCustomerDtos = new List<AppGroupCustomerAssignmentDTO>();
            var appGroupAssignmentDtos = new List<AppGroupCustomerListToAppGroupAssignmentDTO>();

            using (this.Loading(LocalizedStrings.AppGroupCustomerAdministrationViewModel_SaveCustomerList_Speichere_Kundenlisten____))
            {
                // A list is saved only if it has at least one checked customer and at least one
                // group assignment whose IsWhiteList has a value; for example, with list A (two
                // checked customers and one whitelist choice), B (nothing checked) and C (checked
                // customers but no whitelist choice), only A is sent.
                foreach (var customerListModel in CustomerLists)
                {
                    if (customerListModel.AllCustomers.Any(x => x.IsChecked))
                    {
                        if (customerListModel.AppGroupCustomerListToAppGroupAssignmentModels.Any(x => x.IsWhiteList.HasValue))
                        {
                            customersToSave.Add(customerListModel.ToDto());
                        }
                    }
                }

                // When no list qualifies, an error message is shown and no service call is made.
                if (customersToSave.IsNullOrEmpty())
                {
                    _messageManager.ShowError(string.Format(LocalizedStrings.AppGroupCustomerAdministrationViewModel_SaveCustomerList_Beim_Speichern_der_Kundenlisten_ist_folgender_Fehler_aufgetreten__0__1_, Environment.NewLine, LocalizedStrings.AppGroupCustomerAdministrationViewModel_SaveCustomerList_Keine_Liste_enthält_Zuweisungen), LocalizedStrings.Error, MessageBoxButton.OK, MessageBoxImage.Hand);
                    return;
                }

                var customerListSaveResult = await _appGroupCustomerAdministrationService.SaveOrUpdateAppGroupCustomerLists(customersToSave);

                if (customerListSaveResult.IsError)
                {
                    _messageManager.ShowError(string.Format(LocalizedStrings.AppGroupCustomerAdministrationViewModel_SaveCustomerList_Beim_Speichern_der_Kundenlisten_ist_folgender_Fehler_aufgetreten__0__1_, Environment.NewLine, customerListSaveResult.Message),
                        LocalizedStrings.Error,
                        MessageBoxButton.OK,
                        MessageBoxImage.Hand);
                    return;
                }

                // Saved lists are matched back to their models by Name, so if two lists share a
                // name both server records resolve to the first model with that name.
                foreach (var customerListDto in customerListSaveResult.Data)
                {
                    var customerListModel = CustomerLists.FirstOrDefault(x => x.Name == customerListDto.Name);
                    if (customerListModel is not null)
                    {
                        // Group assignments with no whitelist choice are left out, and the rest
                        // are stamped with the list id returned by the server so that new lists
                        // get a valid key.
                        foreach (var appGroupAssignmentModel in customerListModel.AppGroupCustomerListToAppGroupAssignmentModels.Where(x => x.IsWhiteList.HasValue))
                        {
                            appGroupAssignmentModel.AppGroupCustomerListI3D = customerListDto.I3D;
                            appGroupAssignmentDtos.Add(appGroupAssignmentModel.ToDto());
                        }

                        // Runs before reading IsChecked so AllCustomers reflects the model's
                        // current state.
                        customerListModel.UpdateAllCustomers();
                        foreach (var customerListItemModel in customerListModel.AllCustomers.Where(x => x.IsChecked))
                        {
                            customerListItemModel.CustomerListI3D = customerListDto.I3D;
                            customerListToCustomerDtos.Add(customerListItemModel.ToDto());
                        }
                    }
                }

                // Changes the busy text inside the same loading scope instead of opening a new
                // one.
                LoadingMessage = LocalizedStrings.AppGroupCustomerAdministrationViewModel_SaveCustomerList_Speichere_Kundenzuweisungen____;
                // Existing customer assignments of every saved list are deleted first, so
                // customers unchecked since the last load are not kept when the checked set is
                // written back.
                var customerAssignmentDeleteResult = await _appGroupCustomerAdministrationService.DeleteAppGroupCustomerAssignmentsByFilter(new AppGroupCustomerAssignmentFilter()
                {
                    AppGroupListI3Ds = customerListSaveResult.Data.Select(x => x.I3D).ToList(),
                });

                if (customerAssignmentDeleteResult.IsError)
                {
                    _messageManager.ShowError($"{LocalizedStrings.AppGroupCustomerAdministrationViewModel_SaveCustomerList_Error}{Environment.NewLine}{customerAssignmentDeleteResult.Message}",
                        LocalizedStrings.Error,
                        MessageBoxButton.OK,
                        MessageBoxImage.Hand);
                    return;
                }

                // Writes only the checked customers collected above, each carrying its list's
                // server id.
                var customerAssignmentSaveResult = await _appGroupCustomerAdministrationService.SaveOrUpdateAppGroupCustomerAssignments(customerListToCustomerDtos);

                if (customerAssignmentSaveResult.IsError)
                {
                    _messageManager.ShowError($"{LocalizedStrings.AppGroupCustomerAdministrationViewModel_SaveCustomerList_Error}{Environment.NewLine}{customerAssignmentSaveResult.Message}",
                        LocalizedStrings.Error,
                        MessageBoxButton.OK,
                        MessageBoxImage.Hand);
                    return;
                }

                LoadingMessage = LocalizedStrings.AppGroupCustomerAdministrationViewModel_SaveCustomerList_Speichere_Gruppenzuweisungen____;
                // The same delete-then-write approach applies to the list-to-group assignments,
                // scoped to the ids of the lists just saved.
                var groupAssignmentsDeleteResult = await _appGroupCustomerAdministrationService.DeleteAppGroupCustomerListToAppGroupAssignmentsByFilter(new AppGroupCustomerListToAppGroupAssignmentFilter()
                {
                    AppGroupCustomerListI3Ds = customerListSaveResult.Data.Select(x => x.I3D).ToList(),
                });

                if (groupAssignmentsDeleteResult.IsError)
                {
                    _messageManager.ShowError($"{LocalizedStrings.AppGroupCustomerAdministrationViewModel_SaveCustomerList_Error}{Environment.NewLine}{groupAssignmentsDeleteResult.Message}",
                        LocalizedStrings.Error,
                        MessageBoxButton.OK,
                        MessageBoxImage.Hand);
                    return;
                }

                // Only assignments that have a whitelist choice are written, so groups left
                // undecided end up with no assignment for that list.
                var appGroupAssignmentSaveResult = await _appGroupCustomerAdministrationService.SaveOrUpdateAppGroupCustomerListToAppGroupAssignments(appGroupAssignmentDtos);

                if (appGroupAssignmentSaveResult.IsError)
                {
                    _messageManager.ShowError($"{LocalizedStrings.AppGroupCustomerAdministrationViewModel_SaveCustomerList_Error}{Environment.NewLine}{appGroupAssignmentSaveResult.Message}",
                        LocalizedStrings.Error,
                        MessageBoxButton.OK,
                        MessageBoxImage.Hand);
                    return;
                }

                _messageManager.Show(LocalizedStrings.AppGroupCustomerAdministrationViewModel_SaveCustomerList_Die_Kundenliste_wurde_erfolgreich_gespeichert, LocalizedStrings.AppGroupCustomerAdministrationViewModel_SaveCustomerList_Speichern_erfolgreich,
                    MessageBoxButton.OK, MessageBoxImage.Asterisk);

                // Reloads everything from the server so models hold server ids and state; lists
                // skipped by the filter above that were never saved are not restored.
                await LoadData();
            }
        }

        #endregion SaveCustomerList

        #region DeleteCustomerList

        /// <summary>
        /// Delete needs a selected list and a successful customer load.
        /// </summary>
        private bool CanDelete() => SelectedCustomerList is not null && !_deactivateAllFuntions;

        /// <summary>
        /// Removes the selected list together with its customer and group assignments, all matched
        /// by the selected list's I3D.
        /// </summary>
        private async Task DeleteCustomerList()
        {
            using (this.Loading(LocalizedStrings.AppGroupCustomerAdministrationViewModel_DeleteCustomerList_Lösche_Kundenliste____))
            {
                // The two assignment deletes and the list delete run in parallel. If any of them
                // reports an error, the error is shown and the list stays in CustomerLists.
                var groupAssignmentsDeleteTask = _appGroupCustomerAdministrationService.DeleteAppGroupCustomerAssignmentsByFilter(new AppGroupCustomerAssignmentFilter()
                {
                    AppGroupListI3Ds = SelectedCustomerList.I3D.ObjectToList()
                });
                var customerAssignmentDeleteTask = _appGroupCustomerAdministrationService.DeleteAppGroupCustomerListToAppGroupAssignmentsByFilter(new AppGroupCustomerListToAppGroupAssignmentFilter()
                {
                    AppGroupCustomerListI3Ds = SelectedCustomerList.I3D.ObjectToList()
                });
                var customerListDeleteTask = _appGroupCustomerAdministrationService.DeleteAppGroupCustomerListsByFilter(new AppGroupCustomerListFilter()
                {
                    I3Ds = SelectedCustomerList.I3D.ObjectToList()
                });
                // WhenAll returns the three results in request order, so when several fail, the
                // message comes from the first failing one in that order.
                var failed = (await Task.WhenAll(groupAssignmentsDeleteTask, customerAssignmentDeleteTask, customerListDeleteTask)).FirstOrDefault(x => x.IsError);

                if (failed is not null)
                {
                    _messageManager.ShowError($"{Environment.NewLine}{failed.Message}", LocalizedStrings.Error, MessageBoxButton.OK, MessageBoxImage.Hand);
                    return;
                }

                _messageManager.Show(LocalizedStrings.AppGroupCustomerAdministrationViewModel_DeleteCustomerList_Die_Liste_und_Ihre_Zuweisungen_wurden_erfolgreich_gelöscht, LocalizedStrings.AppGroupCustomerAdministrationViewModel_DeleteCustomerList_Löschen_erfolgreich,
                    MessageBoxButton.OK, MessageBoxImage.Asterisk);

                // The list is removed locally only after all three deletes succeed; clearing the
                // selection also resets IsListSelected, which makes CanDelete return false.
                CustomerLists.Remove(SelectedCustomerList);
                SelectedCustomerList = null;
            }
        }

        #endregion DeleteCustomerList
    }
}
