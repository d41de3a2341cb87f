/*
 * Drives a customer access-data screen. Choosing a customer in the embedded account search sets
 * AccountSearchItemDTO, and its setter either clears the screen or starts LoadAsync. LoadAsync
 * first loads the current user's guideline rights and the authorized employees, which also narrows
 * _categories, then builds the assigned categories with their items. Selecting a category selects
 * its first item, which loads that item's logs and property values. Each password action writes a
 * log entry through the connector and puts it at the top of the selected item's log list.
 * SaveAsync stores categories, then changed items, then property values.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;
using TaldaLia.Bradefen.WebServices.Entities.PasswordManager;
using TaldaLia.Bradefen.WebServices.Entities.PasswordManager.Guideline;
using TaldaLia.Bradefen.WebServices.RestRequests;
using TaldaLia.Bradefen.WebServices.RestRequests.PasswordManager;
using Bradefen.Controls.Common;
using Bradefen.Controls.Loading;
using Bradefen.Controls.PasswordManager.Dialogs;
using Bradefen.Controls.PasswordManager.ViewModels;
using Bradefen.Core.Extensions;
using Bradefen.Core.Utils;
using Bradefen.Data.WebServices.Accounts.HotlineArea;
using Bradefen.Data.WebServices.Administration;
using Bradefen.Data.WebServices.Administration.Customization;
using Bradefen.Data.WebServices.Administration.Employees;
using Bradefen.Data.WebServices.EmployeeArea;
using Bradefen.Host.Messages;
using Bradefen.Host.RestRequests;
using Bradefen.Interfaces;
using Bradefen.Interfaces.PasswordManager;
using Bradefen.Interfaces.Mail.Enums;
using Bradefen.Data.WebServices.Mail;
using DevExpress.Mvvm;
using DevExpress.Mvvm.UI;
using DevExpress.Mvvm.Xpf;
using DevExpress.Xpf.Core;
using PasswordManagerLogActionKind = Bradefen.Interfaces.PasswordManager.PasswordManagerLogActionKind;
using Bradefen.Controls.PasswordManager.Dialogs;
using Bradefen.Data.WebServices.Accounts;
using Bradefen.Controls.PasswordManager.Interfaces;
using System.Windows.Data;

namespace Bradefen.Controls.PasswordManager
{
    /// <summary>
    /// Holds the selection chain category → item → property value, the rights flags of the
    /// logged-in user, and the commands bound to them. It uses the connector for every server call
    /// and the dialogs object for every modal view.
    /// </summary>
    public class AccessManagementViewModel : BindableBase, IViewModelWithLoading
    {
        /// <summary>
        /// Every server request in this class goes through this connector, including log entries,
        /// saves and sending mail.
        /// </summary>
        private readonly IPasswordManagerConnector _passwordManagerConnector;
        /// <summary>
        /// Shows the modal views. For the comment dialog, the category picker and the detail
        /// managers, the class reads the bool result to decide whether to continue.
        /// </summary>
        private readonly IPasswordManagerDialogs _passwordManagerDialogs;

        /// <summary>
        /// Set to true at the end of a successful GetLoginDataAsync. LoadDefaultCustomerAsync
        /// returns early when it is already true.
        /// </summary>
        private bool _firstLoginExecuted;

        /// <summary>
        /// Filled once with active employees in GetLoginDataAsync. Authorized employees are matched
        /// against it by I3D.
        /// </summary>
        private ObservableCollection<EmployeeDTO> _employees;
        private ObservableCollection<AuthorizedEmployeeViewModel> _authorizedEmployees;

        /// <summary>
        /// All active categories from startup. Used as the category list when the customer has no
        /// positive customer number.
        /// </summary>
        private IList<HotlineCustomCategoryDTO> _allCategories;
        /// <summary>
        /// The categories the current user may use for the current customer. It starts as an empty
        /// list and is replaced in LoadAuthorizedEmployeesAsync. LoadAsync and AddCategoryAsync
        /// read it to decide which categories can be shown or offered.
        /// </summary>
        private IList<HotlineCustomCategoryDTO> _categories;
        private ObservableCollection<CustomCategoryViewModel> _assignedCategories;
        private CustomCategoryViewModel _selectedCategory;
        private CustomItemViewModel _selectedItem;
        private CustomPropertyValueViewModel _selectedPropertyValue;

        private AccountSearchItemDTO _accountSearchItemDTO;
        private SearchAccountViewModel _searchAccountViewModel;
        private bool _guidelineRightSealBreak;
        private bool _guidelineRightSealingAllowed;
        private bool _guidelineRightAccessDataEditable;
        private bool _guidelineRightAccessDataVisible;
        private bool _guidelineRightAccessDataDeletable;
        private bool _guidelineRightVPNAccessesEditable;
        private bool _twoFactorAuthentification;
        private bool _notification;
        private bool _isAuthenticated;
        private string _userName;
        private string _password;
        private string _areaSearchString;
        private PasswordManagerSettingsDTO _settings;
        private bool _hasLicenseForExport;
        private bool _hasUserRightForExport;


        /// <summary>
        /// Lookup from a log action kind to its German label text. A kind not listed here has no
        /// entry in this map.
        /// </summary>
        public Dictionary<PasswordManagerLogActionKind, string> LogActionKinds { get; } =
         new Dictionary<PasswordManagerLogActionKind, string>
         {
            { PasswordManagerLogActionKind.SealBreak, "Siegel gebrochen" },
            { PasswordManagerLogActionKind.Unsealed, "Siegel aufgehoben" },
            { PasswordManagerLogActionKind.Sealed, "Versiegelt" },
            { PasswordManagerLogActionKind.PasswordDeleted, "Passwort gelöscht" },
            { PasswordManagerLogActionKind.PasswordSet, "Passwort gesetzt" },
            { PasswordManagerLogActionKind.PasswordChanged, "Passwort geändert" },
            { PasswordManagerLogActionKind.PasswordCopied, "Passwort in Zwischenablage kopiert" },
            { PasswordManagerLogActionKind.PasswordShowed, "Passwort angezeigt" },
            { PasswordManagerLogActionKind.RemoteDesktopConnection, "Remotedesktopverbindung"},
            { PasswordManagerLogActionKind.VPNConnection, "VPN Verbindung"},
            { PasswordManagerLogActionKind.TeamviewerConnection, "Team Viewer Verbindung" },
            { PasswordManagerLogActionKind.SSHConnection, "SSH Verbindung" },
            { PasswordManagerLogActionKind.ExternalApplication, "Andere Anwendung" },
            { PasswordManagerLogActionKind.PasswordAutoTyped , "Passwort automatisch eingetragen" }
         };

        public ICommand ShowPasswordGeneratorCommand { get; }
        public ICommand SealBreakPropertyValueCommand { get; }
        public ICommand UnsealPropertyValueCommand { get; }
        public ICommand SealPropertyValueCommand { get; }
        public ICommand CopyPasswordToClipboardCommand { get; }
        public ICommand AutoTypePasswordCommand { get; }
        public ICommand<CustomPropertyValueViewModel> ShowPasswordCommand { get; }
        public ICommand ShowGuidelineManagementCommand { get; }
        public ICommand ShowAccessAreaManagementCommand { get; }
        public ICommand ShowVPNAccessManagementCommand { get; }
        public ICommand ShowExportCustomerAccessDataViewCommand { get; }
        public ICommand SelectFileCommand { get; }
        public ICommand SaveFileCommand { get; }
        public ICommand OpenFileCommand { get; }
        public ICommand SaveCommand { get; }
        public ICommand RemoveCategoryCommand { get; }
        public ICommand AddCategoryCommand { get; }
        public ICommand DeleteAccessCommand { get; }
        /// <summary>
        /// Typed as DelegateCommand, not ICommand, so the SelectedCategory setter can call
        /// RaiseCanExecuteChanged on it.
        /// </summary>
        public DelegateCommand NewAccessCommand { get; }
        public DelegateCommand CopyAccessCommand { get; }
        public ICommand AuthenticateCommand { get; }

        public ObservableCollection<EmployeeDTO> Employees
        {
            get => _employees;
            private set => SetProperty(ref _employees, value);
        }

        public ObservableCollection<AuthorizedEmployeeViewModel> AuthorizedEmployees
        {
            get => _authorizedEmployees;
            set => SetProperty(ref _authorizedEmployees, value);
        }

        /// <summary>
        /// GetDefaultView returns the view tied to the collection instance current at call time.
        /// The filter and sort set in the constructor belong to the view of the collection assigned
        /// there.
        /// </summary>
        public ICollectionView AssignedCategoriesView => CollectionViewSource.GetDefaultView(AssignedCategories);

        public ObservableCollection<CustomCategoryViewModel> AssignedCategories
        {
            get => _assignedCategories;
            set => SetProperty(ref _assignedCategories, value);
        }

        public CustomCategoryViewModel SelectedCategory
        {
            get => _selectedCategory;
            set
            {
                // SetProperty returns false when the value is unchanged. Re-assigning the same
                // category therefore keeps the current item instead of jumping back to the first
                // one.
                if (!SetProperty(ref _selectedCategory, value))
                {
                    return;
                }

                // NewAccessCommand can only execute with a category selected, so its enabled state
                // is refreshed here. The next line picks the first item, or null when the category
                // is null or empty.
                NewAccessCommand.RaiseCanExecuteChanged();
                SelectedItem = SelectedCategory?.Items?.FirstOrDefault();
            }
        }

        public CustomItemViewModel SelectedItem
        {
            get => _selectedItem;
            set
            {
                if (!SetProperty(ref _selectedItem, value))
                {
                    return;
                }

                // Without an item or a category, the selected property value is cleared, so value
                // commands do not act on a value of an earlier item.
                if (SelectedCategory == null || SelectedItem == null)
                {
                    SelectedPropertyValue = null;
                    return;
                }

                // Both loads are started but not awaited, because a setter cannot await. Their
                // results arrive on the item later.
                SelectedItem.LoadLogsAsync();
                SelectedItem.LoadPropertyValuesAsync();
            }
        }

        public CustomPropertyValueViewModel SelectedPropertyValue
        {
            get => _selectedPropertyValue;
            set => SetProperty(ref _selectedPropertyValue, value);
        }

        public AccountSearchItemDTO AccountSearchItemDTO
        {
            get => _accountSearchItemDTO;
            set
            {
                // The return value of SetProperty is ignored. Re-assigning the same customer
                // therefore still reloads everything.
                SetProperty(ref _accountSearchItemDTO, value);
                
                if (AccountSearchItemDTO == null)
                {
                    // Clears the existing collections instead of replacing them, so the filtered
                    // and sorted categories view stays attached.
                    AuthorizedEmployees.Clear();
                    AssignedCategories.Clear();
                } 
                else 
                {
                    // Not awaited. The setter returns while the load runs under its own loading
                    // scope.
                    LoadAsync(); 
                }
            }
        }

        public SearchAccountViewModel SearchAccountViewModel
        {
            get => _searchAccountViewModel;
            set => SetProperty(ref _searchAccountViewModel, value);
        }

        public bool GuidelineRightSealBreak
        {
            get => _guidelineRightSealBreak;
            set => SetProperty(ref _guidelineRightSealBreak, value);
        }

        public bool GuidelineRightSealingAllowed
        {
            get => _guidelineRightSealingAllowed;
            set => SetProperty(ref _guidelineRightSealingAllowed, value);
        }

        public bool GuidelineRightAccessDataEditable
        {
            get => _guidelineRightAccessDataEditable;
            set => SetProperty(ref _guidelineRightAccessDataEditable, value);
        }

        public bool GuidelineRightAccessDataVisible
        {
            get => _guidelineRightAccessDataVisible;
            set => SetProperty(ref _guidelineRightAccessDataVisible, value);
        }

        public bool GuidelineRightAccessDataDeletable
        {
            get => _guidelineRightAccessDataDeletable;
            set => SetProperty(ref _guidelineRightAccessDataDeletable, value);
        }

        public bool GuidelineRightVPNAccessesEditable
        {
            get => _guidelineRightVPNAccessesEditable;
            set => SetProperty(ref _guidelineRightVPNAccessesEditable, value);
        }

        public bool TwoFactorAuthentification
        {
            get => _twoFactorAuthentification;
            set => SetProperty(ref _twoFactorAuthentification, value);
        }

        public bool Notification
        {
            get => _notification;
            set => SetProperty(ref _notification, value);
        }

        public bool IsAuthenticated
        {
            set => SetProperty(ref _isAuthenticated, value);
            get => _isAuthenticated;
        }

        public string UserName
        {
            get => _userName;
            set => SetProperty(ref _userName, value);
        }

        public string Password
        {
            set => SetProperty(ref _password, value);
            get => _password;
        }

        public string AreaSearchString
        {
            get => _areaSearchString;
            set
            {
                SetProperty(ref _areaSearchString, value);
                // Refresh runs AssignedCategoriesFilter again for every category, so the list
                // follows each change of the search text.
                AssignedCategoriesView.Refresh();
            }
        }

        public PasswordManagerSettingsDTO Settings
        {
            get => _settings;
            set => SetProperty(ref _settings, value);
        }

        public bool HasLicenseForExport
        {
            get => _hasLicenseForExport;
            set => SetProperty(ref _hasLicenseForExport, value);
        }

        public bool HasUserRightForExport
        {
            get => _hasUserRightForExport;
            set => SetProperty(ref _hasUserRightForExport, value);
        }

        /// <summary>
        /// The optional customer is not applied directly. It is passed to GetLoginDataAsync, which
        /// assigns it only after employees, categories and the logged-in user have loaded.
        /// </summary>
        public AccessManagementViewModel(IPasswordManagerConnector passwordManagerConnector, IPasswordManagerDialogs passwordManagerDialogs,
            AccountSearchItemDTO accountSearchItem = null)
        {
            _passwordManagerConnector = passwordManagerConnector;
            _passwordManagerDialogs = passwordManagerDialogs;
            // The collections are created before the handlers and the view setup below, because
            // AssignedCategoriesView and the AccountSearchItemDTO setter both use them.
            AuthorizedEmployees = new ObservableCollection<AuthorizedEmployeeViewModel>();
            Employees = new ObservableCollection<EmployeeDTO>();
            _categories = new List<HotlineCustomCategoryDTO>();
            AssignedCategories = new ObservableCollection<CustomCategoryViewModel>();
            SearchAccountViewModel = new SearchAccountViewModel(_passwordManagerConnector, true, SearchAccountMode.Customer, null);
            // Each change to the selected accounts sets AccountSearchItemDTO to the first selected
            // account, or to null when none is left. That triggers a load or a clear.
            SearchAccountViewModel.SelectedAccounts.CollectionChanged += (sender, notifyCollectionChangedEventArgs) =>
            {
                AccountSearchItemDTO = SearchAccountViewModel.SelectedAccounts.FirstOrDefault();
            };

            ShowPasswordGeneratorCommand = new DelegateCommand(ShowPasswordGenerator);
            // The can-execute checks read the rights flags that LoadAuthorizedEmployeesAsync sets
            // for the current customer.
            SealBreakPropertyValueCommand = new AsyncCommand(SealBreakPropertyValue, () => GuidelineRightSealBreak);
            UnsealPropertyValueCommand = new AsyncCommand(UnsealPropertyValue, () => GuidelineRightSealingAllowed);
            SealPropertyValueCommand = new AsyncCommand(SealPropertyValue, () => GuidelineRightSealingAllowed);
            CopyPasswordToClipboardCommand = new AsyncCommand(CopyPasswordToClipboard);
            AutoTypePasswordCommand = new AsyncCommand(AutoTypePassword);
            ShowPasswordCommand = new AsyncCommand<CustomPropertyValueViewModel>(ShowPassword);
            ShowGuidelineManagementCommand = new DelegateCommand(ShowGuidelineManagement);
            ShowAccessAreaManagementCommand = new DelegateCommand(ShowAccessAreaManagement);
            // VPN management needs both the right and a customer, because the customer's I3D is
            // passed to its view model.
            ShowVPNAccessManagementCommand = new DelegateCommand(ShowVPNAccessManagement, () => GuidelineRightVPNAccessesEditable && AccountSearchItemDTO != null);
            ShowExportCustomerAccessDataViewCommand = new DelegateCommand(ShowExportCustomerAccessDataView, CanShowExportCustomerAccessDataView);
            SelectFileCommand = new AsyncCommand(SelectFile);
            SaveFileCommand = new AsyncCommand(SaveFile);
            OpenFileCommand = new AsyncCommand(OpenFile);
            SaveCommand = new AsyncCommand(SaveAsync, () => AccountSearchItemDTO != null);
            // A category can be removed only while it holds no items. For example, a category with
            // 0 items passes and one with 1 item does not.
            RemoveCategoryCommand = new DelegateCommand(RemoveCategory, () => GuidelineRightAccessDataEditable && SelectedCategory != null && SelectedCategory.Items.Count == 0);
            AddCategoryCommand = new AsyncCommand(AddCategoryAsync, () => GuidelineRightAccessDataEditable && AccountSearchItemDTO != null);
            DeleteAccessCommand = new AsyncCommand(DeleteAccess, () => GuidelineRightAccessDataDeletable && SelectedItem != null);
            NewAccessCommand = new DelegateCommand(NewAccess, () => GuidelineRightAccessDataEditable && SelectedCategory != null);
            CopyAccessCommand = new DelegateCommand(CopyAccess, () => GuidelineRightAccessDataEditable && SelectedCategory != null && SelectedItem != null);
            AuthenticateCommand = new AsyncCommand(AuthenticateAsync);
            // A null source subscribes to the static LogWritten event. The weak event manager
            // holds the handler weakly, so this subscription does not keep the view model alive.
            WeakEventManager<PasswordManagerEvents, LogWrittenEventArgs>.AddHandler(null, nameof(PasswordManagerEvents.LogWritten), OnLogWrittenEvent);

            // The filter hides categories whose item names do not match AreaSearchString.
            AssignedCategoriesView.Filter = AssignedCategoriesFilter;
            // nameof only supplies the string "Name". The view sorts categories by the property of
            // that name on each category object.
            AssignedCategoriesView.SortDescriptions.Add(new SortDescription(nameof(CustomItemViewModel.Name), ListSortDirection.Ascending));
            // The three tasks are started but not awaited. The constructor returns while they run,
            // and their results arrive through property setters.
            GetLoginDataAsync(accountSearchItem);
            CheckForExportLicense();
            CheckForExportUserRight();
        }

        /// <summary>
        /// Runs three independent requests in parallel, then loads the user name, and only then
        /// applies the customer. This order means employees and categories are in place before the
        /// customer load starts.
        /// </summary>
        private async Task GetLoginDataAsync(AccountSearchItemDTO accountSearchItem = null)
        {
            using (this.Loading("Lade Daten"))
            {
                var employeeFilter = new EmployeeDTOFilter { OnlyActive = true };
                var loadEmployees = _passwordManagerConnector.GetEmployeesByFilter(employeeFilter);
                var loadCategories = _passwordManagerConnector.GetCustomHotlineCategories(new GetCustomHotlineCategoriesRequest
                {
                    Filter = new HotlineCustomCategoryFilter { IsActive = true }
                });
                var loadLoggedInUser = _passwordManagerConnector.GetLoggedInUser();

                // WhenAll means all three tasks have finished before .Result is read below, so
                // reading Result does not wait.
                await Task.WhenAll(loadEmployees, loadCategories, loadLoggedInUser);

                // Employees must be filled before a customer is assigned.
                // LoadAuthorizedEmployeesAsync matches rights to this list and drops entries
                // without a match.
                Employees.AddRange(loadEmployees.Result.Result);

                // Categories
                if (loadCategories.Result.Status != StatusCode.OK)
                {
                    
                    return;

                }
                else
                {
                    _categories = loadCategories.Result.Result;
                    _allCategories = loadCategories.Result.Result;
                }
            
            
                // Without a logged-in user, no user name is set and no customer is applied.
                if ((loadLoggedInUser.Result.Status != StatusCode.OK || loadLoggedInUser.Result.Result.Count == 0))
                {
                    // no logged in user --> no authentification
                    return;
                }              

                // Looks up the app user by the personal I3D of the first logged-in entry. First()
                // throws when the filter returns no user.
                var user = (await _passwordManagerConnector.GetFilteredListAppUserWithoutPassword(new AppUserFilter{
                    PersonalI3D  = new List<int>{
                        loadLoggedInUser.Result.Result.First().I3D
                    }
                })).Result.First();

                UserName = user.Name;
                // A non-null value starts LoadAsync through the setter. A null value only clears
                // the lists.
                AccountSearchItemDTO = accountSearchItem;

                // With no customer passed in, the own mandator customer number is written into the
                // account search as its search text.
                if (AccountSearchItemDTO == null) {
                    await LoadDefaultCustomerAsync();                        
                }

                _firstLoginExecuted = true;

            }
        }

        /// <summary>
        /// Takes only the first settings entry. Settings keeps its old value when the list is
        /// empty.
        /// </summary>
        public async Task LoadSettings()
        {
            var response = await _passwordManagerConnector.GetPasswordManagerSettings();
            if (response.Result.Count > 0)
            {
                Settings  = response.Result[0];                
            }
        }

        private async Task CheckForExportUserRight()
        {
            HasUserRightForExport = await _passwordManagerConnector.CheckForExportUserRight();
        }

        private async Task CheckForExportLicense()
        {
            HasLicenseForExport = await _passwordManagerConnector.CheckForExportLicense();
        }

        /// <summary>
        /// Rights are loaded first because LoadAuthorizedEmployeesAsync replaces _categories, which
        /// the loop below uses as its filter. For example, if the customer has categories 3 and 7
        /// but _categories holds only 7, only 7 is shown, and items of category 3 are dropped
        /// later.
        /// </summary>
        private async Task LoadAsync()
        {
            using (this.Loading("Lade Daten"))
            {
                await LoadAuthorizedEmployeesAsync();

                // Lists and selection are reset before rebuilding, so no category or item from the
                // previous customer stays selected.
                AssignedCategories.Clear();
                SelectedCategory = null;

                // A missing customer number is sent as 0.
                var customerCategoriesResponse = await _passwordManagerConnector.GetPasswordManagerCustomerCategories(AccountSearchItemDTO.CustomerNumber.GetValueOrDefault());
                foreach (var customerCategory in customerCategoriesResponse.Result)
                {
                    var hotlineCategory = _categories.FirstOrDefault(categoryDTO => categoryDTO.I3D == customerCategory.CategoryI3D);
                    // Keeps a customer category only when the user may use it and it is active.
                    // Each kept category loads its properties and external applications before it
                    // is added.
                    if (hotlineCategory != null && hotlineCategory.IsActive)
                    {
                        var categoryViewModel = new CustomCategoryViewModel(_passwordManagerConnector,  hotlineCategory);
                        await categoryViewModel.LoadPropertiesAsync();
                        await categoryViewModel.LoadExternalApplicationsAsync();
                        AssignedCategories.Add(categoryViewModel);
                    }
                }

                var hotlineItemsResponse = await _passwordManagerConnector.GetCustomHotlineItems(new GetCustomHotlineItemsRequest
                {
                    Filter = new HotlineCustomItemFilter { IsActive = true, CustomerI3D = AccountSearchItemDTO.CustomerNumber }
                });
                // Each item is attached to its assigned category by category I3D. Items whose
                // category was not kept above are discarded.
                foreach (var item in hotlineItemsResponse.Result)
                {
                    var category = AssignedCategories.FirstOrDefault(category => category.I3D == item.HotlineCustomCategoryI3D);
                    category?.Items.Add(new CustomItemViewModel(_passwordManagerConnector, _passwordManagerDialogs, category, item));
                }

                // Selecting the first category cascades to its first item and starts that item's
                // log and property loads.
                SelectedCategory = AssignedCategories.FirstOrDefault();
            }
        }

        /// <summary>
        /// Computes the logged-in user's own rights flags and the list of authorized employees for
        /// the current customer. It also narrows _categories to what this user may use for that
        /// customer.
        /// </summary>
        private async Task LoadAuthorizedEmployeesAsync()
        {
            using (this.Loading("Lade Daten"))
            {
                var loggedInUser = await _passwordManagerConnector.GetLoggedInUser();

                // Without a customer, the rights request is sent for customer number 0.
                var customerEmployeesRightsRequest = new GetPasswordManagerCustomersEmployeesRightsRequest() { CustomerI3Ds = new List<int> { AccountSearchItemDTO?.CustomerNumber ?? 0 } };
                var customerEmployeesRightsResponse = await _passwordManagerConnector.GetPasswordManagerCustomersEmployeesRights(customerEmployeesRightsRequest);
                
                if (customerEmployeesRightsResponse.Status != StatusCode.OK)
                {
                    DXMessageBox.Show(customerEmployeesRightsResponse.Message, "Fehler beim Laden der Berechtigungen");
                    return;
                }

                
                // A lifted comparison: a null customer number compares as false, so null and 0
                // both go to the else branch.
                if (AccountSearchItemDTO?.CustomerNumber > 0)
                {
                    var categories = await _passwordManagerConnector.PasswordManagerGetAvailableCategoriesForCustomerFromEmployee(new PasswordManagerGetAvailableCategoriesForCustomerFromEmployeeFilter()
                    {
                        CustomerI3D = AccountSearchItemDTO.CustomerNumber.Value,
                        CurrentUser = true
                    });

                    if (categories.Status == Bradefen.Interfaces.BL.ResultStatus.Failed)
                    {
                        DXMessageBox.Show(categories.Message, "Fehler beim Laden der Berechtigungen");
                        return;     
                    }

                    // From here on, only the categories this user may use for this customer are
                    // shown or offered.
                    _categories = categories.Data;
                }
                else 
                {
                    _categories = _allCategories;
                }

                // Flattens the employee rights of every customer in the response, keeps the
                // entries of the logged-in user's I3D, and returns true if any of them has the
                // flag. A null Result gives false. For example, one entry with SealBreak and
                // another without it still gives true.
                bool HasGuidelineRight(PasswordManagerGuidelineRights right)
                {
                    return customerEmployeesRightsResponse.Result?.SelectMany(f => f.EmployeesRights).Where(f => f.EmployeeI3D == loggedInUser.Result?.FirstOrDefault()?.I3D).Any(f => f.GuidelineRights.HasFlag(right)) ?? false;
                }

                GuidelineRightSealBreak = HasGuidelineRight(PasswordManagerGuidelineRights.SealBreak);
                GuidelineRightSealingAllowed = HasGuidelineRight(PasswordManagerGuidelineRights.SealingAllowed);
                GuidelineRightAccessDataEditable = HasGuidelineRight(PasswordManagerGuidelineRights.AccessDataEditable);
                GuidelineRightAccessDataVisible = HasGuidelineRight(PasswordManagerGuidelineRights.AccessDataVisible);
                GuidelineRightAccessDataDeletable = HasGuidelineRight(PasswordManagerGuidelineRights.AccessDataDeletable);
                GuidelineRightVPNAccessesEditable = HasGuidelineRight(PasswordManagerGuidelineRights.VPNAccessesEditable);
                // TwoFactorAuthentification and Notification are only set for the current user.
                // They are not copied to AuthorizedEmployeeViewModel below.
                TwoFactorAuthentification = HasGuidelineRight(PasswordManagerGuidelineRights.TwoFactorAuthentification);
                Notification = HasGuidelineRight(PasswordManagerGuidelineRights.Notification);

                AuthorizedEmployees.Clear();

                foreach (var customerEmployeesRights in customerEmployeesRightsResponse.Result)
                {
                    foreach (var rights in customerEmployeesRights.EmployeesRights)
                    {
                        // Employee is null when the rights name an employee that is not in
                        // Employees, which holds only active employees.
                        var authorizedEmployee = new AuthorizedEmployeeViewModel
                        {
                            Employee = Employees.FirstOrDefault(employee => employee.I3D == rights.EmployeeI3D),
                            GuidelineRightSealBreak = rights.GuidelineRights.HasFlag(PasswordManagerGuidelineRights.SealBreak),
                            GuidelineRightSealingAllowed = rights.GuidelineRights.HasFlag(PasswordManagerGuidelineRights.SealingAllowed),
                            GuidelineRightAccessDataEditable = rights.GuidelineRights.HasFlag(PasswordManagerGuidelineRights.AccessDataEditable),
                            GuidelineRightAccessDataVisible = rights.GuidelineRights.HasFlag(PasswordManagerGuidelineRights.AccessDataVisible),
                            GuidelineRightAccessDataDeletable = rights.GuidelineRights.HasFlag(PasswordManagerGuidelineRights.AccessDataDeletable),
                            GuidelineRightVPNAccessesEditable = rights.GuidelineRights.HasFlag(PasswordManagerGuidelineRights.VPNAccessesEditable)
                        };
                        // Several rights entries for the same employee are merged by OR-ing each
                        // flag. For example, SealBreak in one entry and AccessDataVisible in
                        // another makes both true. Entries with a null Employee never match an
                        // existing entry, so each one is added separately.
                        var authorizedEmployeeViewModel = AuthorizedEmployees.FirstOrDefault(authorizedEmployeeViewModel => authorizedEmployeeViewModel.Employee != null && authorizedEmployeeViewModel.Employee.I3D == authorizedEmployee.Employee?.I3D);
                        if (authorizedEmployeeViewModel != null)
                        {
                            authorizedEmployeeViewModel.GuidelineRightSealBreak = authorizedEmployeeViewModel.GuidelineRightSealBreak || authorizedEmployee.GuidelineRightSealBreak;
                            authorizedEmployeeViewModel.GuidelineRightSealingAllowed = authorizedEmployeeViewModel.GuidelineRightSealingAllowed || authorizedEmployee.GuidelineRightSealingAllowed;
                            authorizedEmployeeViewModel.GuidelineRightAccessDataEditable = authorizedEmployeeViewModel.GuidelineRightAccessDataEditable || authorizedEmployee.GuidelineRightAccessDataEditable;
                            authorizedEmployeeViewModel.GuidelineRightAccessDataVisible = authorizedEmployeeViewModel.GuidelineRightAccessDataVisible || authorizedEmployee.GuidelineRightAccessDataVisible;
                            authorizedEmployeeViewModel.GuidelineRightAccessDataDeletable = authorizedEmployeeViewModel.GuidelineRightAccessDataDeletable || authorizedEmployee.GuidelineRightAccessDataDeletable;
                            authorizedEmployeeViewModel.GuidelineRightVPNAccessesEditable = authorizedEmployeeViewModel.GuidelineRightVPNAccessesEditable || authorizedEmployee.GuidelineRightVPNAccessesEditable;
                        }
                        else
                        {
                            AuthorizedEmployees.Add(authorizedEmployee);
                        }

                    }
                }

                // Replaces the collection with a new one that drops entries without a known
                // employee and sorts the rest by full name. The setter raises the change.
                AuthorizedEmployees = AuthorizedEmployees.Where(authorizedEmployee => authorizedEmployee.Employee != null).OrderBy(authorizedEmployee => authorizedEmployee.Employee?.FullName).ToObservableCollection();
            }
        }

        /// <summary>
        /// Asks for a comment and stops if the dialog is cancelled, so nothing is logged. Otherwise
        /// it logs the seal break with the comment, mails it when the user has the Notification
        /// right, and finally marks the value as broken.
        /// </summary>
        private async Task SealBreakPropertyValue()
        {
            var logCommentViewModel = new LogCommentViewModel();
            var logCommentViewModelResult = _passwordManagerDialogs.ShowLogCommentView(logCommentViewModel);
            if (!logCommentViewModelResult)
            {
                return;
            }

            var passwordManagerLogDTO = await _passwordManagerConnector.NewLogEntry(PasswordManagerLogActionKind.SealBreak, SelectedPropertyValue, logCommentViewModel.Comment);
            // Inserting at index 0 keeps the newest log entry first. The same pattern is used by
            // every action below.
            SelectedItem.Logs.Insert(0, passwordManagerLogDTO);

            // The mail goes to every authorized employee who holds the sealing right.
            var sealingAllowedEmployees = AuthorizedEmployees.Where(employee => employee.GuidelineRightSealingAllowed).ToList();

            // Reads the logged-in user synchronously through Result. It is only used for the name
            // in the mail text.
            var loggedInUser = _passwordManagerConnector.GetLoggedInUser().Result.Result.FirstOrDefault();

            // Mail is sent only when the current user has the Notification right for this
            // customer.
            if (Notification)
            {
                // Mail
                var senderMail = "PasswortManager@passwortmanager.example";
                var senderName = "PasswortManager";

                var recipients = new List<MailRecipientDTO>();
                foreach (var employee in sealingAllowedEmployees)
                {
                    var mailRecipientDTO = new MailRecipientDTO
                    {
                        DisplayName = employee.Employee.LastName + ", " + employee.Employee.FirstName,
                        RecipientAddress = employee.Employee.EMail
                    };
                    recipients.Add(mailRecipientDTO);
                }

                var sendMailRequest = new SendMailRequest()
                {
                    MailFrom = senderMail,                    
                    NameFrom = senderName,
                    Recipients = recipients.ToArray(),
                    Subject = new MailSubjectDTO { SubjectText = "Siegel gebrochen" }, 
                    Body = new MailBodyDTO
                    {
                        Text = $"Kunde {SearchAccountViewModel.SelectedAccounts.FirstOrDefault()?.AccountName}: Siegel wurde am {DateTime.Now} von {loggedInUser?.FullName} gebrochen \nGrund: {logCommentViewModel.Comment}",
                        Type = BradefenMailBodyType.PlainText
                    }
                };

                await _passwordManagerConnector.SendMail(sendMailRequest);
            }

            // Set only after the log entry and the mail are done. If either call throws, the value
            // is not marked as broken.
            SelectedPropertyValue.SealBreaker = true;


        }

        /// <summary>
        /// Saves only this one property value for the selected item, with the sealed flag off, then
        /// logs the unseal.
        /// </summary>
        private async Task UnsealPropertyValue()
        {
            SelectedPropertyValue.Sealed = false;
            var propertyValues = new List<ModuleCustomPropertyValueDTO> { SelectedPropertyValue.ModuleCustomPropertyValueDTO };
            var saveCustomPropertyValuesRequest = new SaveCustomPropertyValuesRequest
            {
                ObjectI3D = SelectedItem.I3D,
                ObjectKind = BradefenObjectKindNumeric.HotlineCustomItem,
                PropertyValues = propertyValues
            };
            await _passwordManagerConnector.SaveCustomPropertyValues(saveCustomPropertyValuesRequest);

            var passwordManagerLogDTO = await _passwordManagerConnector.NewLogEntry(PasswordManagerLogActionKind.Unsealed, SelectedPropertyValue);
            SelectedItem.Logs.Insert(0, passwordManagerLogDTO);
        }

        /// <summary>
        /// Saves the value as sealed and logs it. SealBreaker is then reset, so the value shows as
        /// sealed again after an earlier break.
        /// </summary>
        private async Task SealPropertyValue()
        {
            SelectedPropertyValue.Sealed = true;

            var propertyValues = new List<ModuleCustomPropertyValueDTO> { SelectedPropertyValue.ModuleCustomPropertyValueDTO };
            var saveCustomPropertyValuesRequest = new SaveCustomPropertyValuesRequest
            {
                ObjectI3D = SelectedItem.I3D,
                ObjectKind = BradefenObjectKindNumeric.HotlineCustomItem,
                PropertyValues = propertyValues
            };
            await _passwordManagerConnector.SaveCustomPropertyValues(saveCustomPropertyValuesRequest);

            var passwordManagerLogDTO = await _passwordManagerConnector.NewLogEntry(PasswordManagerLogActionKind.Sealed, SelectedPropertyValue);
            SelectedItem.Logs.Insert(0, passwordManagerLogDTO);

            SelectedPropertyValue.SealBreaker = false;
        }

        private async Task CopyPasswordToClipboard()
        {
            // The copy is logged before the text goes to the clipboard.
            var passwordManagerLogDTO = await _passwordManagerConnector.NewLogEntry(PasswordManagerLogActionKind.PasswordCopied, SelectedPropertyValue);
            SelectedItem.Logs.Insert(0, passwordManagerLogDTO);


            // Remove the text from the Clipboard after 12 seconds
            ClipboardUtils.SetText(SelectedPropertyValue.Value.ToString(), TextDataFormat.UnicodeText);
            // Not awaited, so the command finishes right after copying. The continuation runs on
            // the synchronization context captured here and clears the clipboard 12 seconds later,
            // whatever it holds at that time.
            Task.Delay(TimeSpan.FromSeconds(12)).ContinueWith(task =>
            {
                ClipboardUtils.Clear();
            }, TaskScheduler.FromCurrentSynchronizationContext());
        }

        private async Task AutoTypePassword()
        {
            // Logs first, then types the value through AutoType.Text.
            var passwordManagerLogDTO = await _passwordManagerConnector.NewLogEntry(PasswordManagerLogActionKind.PasswordAutoTyped, SelectedPropertyValue);
            SelectedItem.Logs.Insert(0, passwordManagerLogDTO);

            AutoType.Text(SelectedPropertyValue.Value.ToString());
        }

        private async Task ShowPassword(CustomPropertyValueViewModel property)
        {
            // Logs only when the passed value is now visible. Hiding the password again writes no
            // log.
            if (!property.IsPasswordVisible)
            {
                return;
            }

            var passwordManagerLogDTO = await _passwordManagerConnector.NewLogEntry(PasswordManagerLogActionKind.PasswordShowed, SelectedPropertyValue);
            SelectedItem.Logs.Insert(0, passwordManagerLogDTO);
        }

        private void ShowPasswordGenerator()
        {
            var passwordGeneratorViewModel = new PasswordGeneratorViewModel();
            _passwordManagerDialogs.ShowPasswordGeneratorView(passwordGeneratorViewModel);
        }

        private void ShowGuidelineManagement()
        {
            var guidelineManagementViewModel = new GuidelineManagementViewModel(_passwordManagerConnector, _passwordManagerDialogs);
            _passwordManagerDialogs.ShowGuidelineManagementView(guidelineManagementViewModel);
        }

        private void ShowAccessAreaManagement()
        {
            var accessAreaManagementViewModel = new AccessAreaManagementViewModel(_passwordManagerConnector);
            _passwordManagerDialogs.ShowAccessAreaManagementView(accessAreaManagementViewModel);
        }
        
        private void ShowVPNAccessManagement()
        {            
            // The customer's I3D is cast to int for the VPN view model.
            var vpnAccessManagementViewModel = new VPNAccessManagementViewModel(_passwordManagerConnector, (int)AccountSearchItemDTO.I3D);
            _passwordManagerDialogs.ShowVPNAccessManagementView(vpnAccessManagementViewModel);
        }
        
        /// <summary>
        /// Depends only on HasUserRightForExport.
        /// </summary>
        private bool CanShowExportCustomerAccessDataView()
        {
            if(!HasUserRightForExport)
                return false;        

            return true;
        }
        private void ShowExportCustomerAccessDataView()
        {
            var exportCustomerAccessDataViewModel = new ExportCustomerAccessDataViewModel(_passwordManagerConnector);
            _passwordManagerDialogs.ShowExportCustomerAccessDataView(exportCustomerAccessDataViewModel);
        }

        private async Task SelectFile()
        {
            var dialogService = new OpenFileDialogService();
            // CheckFileExists makes the dialog accept only files that exist. The filter lists
            // Excel, Word, text, PDF and all files.
            dialogService.CheckFileExists = true;
            dialogService.Filter = "Excel-Arbeitsmappe (*.xlsx)|*.xlsx|Excel 97-2003-Arbeitsmappe (*.xls)|*.xls|Word-Dokument (*.docx)|*.docx|Word 97-2003-Dokument (*.doc)|*.doc|Text (*.txt)|*.txt|PDF (*.pdf)|*.pdf|All files (*.*)|*.*";
            if (dialogService.ShowDialog() != true)
            {
                return;
            }

            // Only the file name without its folder is stored. SaveFile and OpenFile later use it
            // for the default name, the extension and the temp file name.
            SelectedPropertyValue.FileName = Path.GetFileName(dialogService.GetFullFileName());
            
            using (var stream = File.Open(dialogService.GetFullFileName(), FileMode.Open))
            {
                // The whole file becomes the value as a byte array. ReadExactlyAsync keeps reading
                // until the array is full, or throws if the stream ends early.
                SelectedPropertyValue.Value = new byte[stream.Length];
                await stream.ReadExactlyAsync((byte[])SelectedPropertyValue.Value, 0, (int)stream.Length);
            }
        }

        private async Task SaveFile()
        {
            // Without a stored file name there is no file to save, so the method returns.
            if (string.IsNullOrEmpty(SelectedPropertyValue.FileName))
            {
                return;
            }

            var dialogService = new SaveFileDialogService();
            dialogService.AddExtension = true;            
            dialogService.DefaultExt = Path.GetExtension(SelectedPropertyValue.FileName);
            dialogService.DefaultFileName = Path.GetFileName(SelectedPropertyValue.FileName);
            if (dialogService.ShowDialog() != true)
            {
                return;
            }

            // FileMode.Create overwrites an existing file of the same name. Afterwards the folder
            // of the saved file is passed to ProcessHelper.Start.
            using (var stream = File.Open(dialogService.GetFullFileName(), FileMode.Create))
            {
                var result = (byte[])SelectedPropertyValue.Value;
                await stream.WriteAsync(result, 0, result.Length);
            }
            ProcessHelper.Start(Path.GetDirectoryName(dialogService.GetFullFileName()), null);
        }

        private async Task OpenFile()
        {
            // Writes the stored bytes to a free name in the temp folder and passes that path to
            // ProcessHelper.Start.
            if (string.IsNullOrEmpty(SelectedPropertyValue.FileName))
            {
                return;
            }

            var path = GetOpenFilePath();
            using (var stream = File.Open(path, FileMode.Create))
            {
                var result = (byte[])SelectedPropertyValue.Value;
                await stream.WriteAsync(result, 0, result.Length);
            }
            ProcessHelper.Start(path, null);
        }

        /// <summary>
        /// Saves in three steps: the customer's category list, then changed items, then property
        /// values. A failed category save or a changed item without a name stops before any item is
        /// saved. The category list has already been sent by the time the name check runs.
        /// </summary>
        private async Task SaveAsync()
        {
            using (this.Loading("Speichere Daten"))
            {
                // Categories
                var categoryIDs = AssignedCategories.Select(categoryViewModel => categoryViewModel.I3D).ToList();
                var saveCategoriesResponse = await _passwordManagerConnector.SaveOrUpdatePasswordManagerCustomerCategories(new SaveOrUpdatePasswordManagerCustomerCategoriesRequest
                {
                    CustomerI3D = AccountSearchItemDTO.CustomerNumber.GetValueOrDefault(),
                    CategoryI3Ds = categoryIDs,
                });
                if (saveCategoriesResponse.Status != StatusCode.OK)
                {
                    DXMessageBox.Show(saveCategoriesResponse.Message, "Fehler beim Speichern der Kategorien");
                    return;
                }

                var hasChangedItems = AssignedCategories.SelectMany(categoryViewModel => categoryViewModel.Items).Where(itemViewModel => itemViewModel.HasChanged).ToList();

                if (hasChangedItems.Any(f => string.IsNullOrEmpty(f.Name)))
                {
                    DXMessageBox.Show("Sie sind dabei Zugänge ohne Namen zu speichern. Das ist nicht erlaubt.", "Speichern nicht möglich", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return;
                }

                // Items are saved in parallel. The returned I3D is written back, so a new item
                // with I3D 0 that comes back as 42 has its property values saved with ObjectI3D
                // 42.
                var saveItemTasks = hasChangedItems.Select(async (itemViewModel) =>
                {
                    var saveItemResponse = await _passwordManagerConnector.SaveHotlineItem(itemViewModel.HotlineCustomItemDTO);

                    itemViewModel.I3D = saveItemResponse.Result[0].I3D;
                });
                // Awaited before property values are saved, so every new item already has its
                // server I3D.
                await Task.WhenAll(saveItemTasks);

                // Runs for every assigned item, not only changed ones. Each request carries only
                // the changed values, which may be an empty list. A failed request shows a message
                // but does not stop the others.
                var saveCustomPropertyValueTasks = AssignedCategories.SelectMany(categoryViewModel => categoryViewModel.Items).Select(async (itemViewModel) =>
                {
                    var saveCustomPropertyValuesResponse = await _passwordManagerConnector.SaveCustomPropertyValues(new SaveCustomPropertyValuesRequest()
                    {
                        ObjectKind = BradefenObjectKindNumeric.HotlineCustomItem,
                        ObjectI3D = itemViewModel.I3D,
                        PropertyValues = new List<ModuleCustomPropertyValueDTO>(itemViewModel.PropertyValues.Where(propertyValueViewModel => propertyValueViewModel.HasChanged).Select(propertyValueViewModel => propertyValueViewModel.ModuleCustomPropertyValueDTO).ToList())
                    });
                    if (saveCustomPropertyValuesResponse.Status != StatusCode.OK)
                    {
                        DXMessageBox.Show(saveCustomPropertyValuesResponse.Message, "Fehler beim Speichern der Eigenschaften");
                    }
                });
                await Task.WhenAll(saveCustomPropertyValueTasks);

                // Reloads the selected item's logs and values from the server, then raises
                // SelectedItem so its bindings update.
                if (SelectedItem != null)
                {
                    await SelectedItem.LoadLogsAsync();
                    await SelectedItem.LoadPropertyValuesAsync();
                    RaisePropertyChanged(nameof(SelectedItem));
                }
            }
        }

        /// <summary>
        /// Removes the category only locally. The next SaveAsync sends the list without it.
        /// Clearing the selection also clears SelectedItem through the setter.
        /// </summary>
        private void RemoveCategory()
        {
            AssignedCategories.Remove(SelectedCategory);
            SelectedCategory = null;
        }

        private async Task AddCategoryAsync()
        {
            using (this.Loading("Lade Daten"))
            {
                // Offers only the allowed categories that are not yet assigned. For example,
                // _categories 1, 2 and 3 with 2 assigned offers 1 and 3.
                var availableCategories = _categories.Where(category => AssignedCategories.All(categoryViewModel => categoryViewModel.I3D != category.I3D)).ToObservableCollection();
                var viewModel = new AssignCategoriesViewModel(availableCategories);
                // A cancelled dialog or an empty selection adds nothing.
                if (!_passwordManagerDialogs.ShowAssignCategoriesView(viewModel) || viewModel.SelectedCategories.Count == 0)
                    return;
                

                // New categories load their properties and external applications before they are
                // added. They are stored for the customer only by SaveAsync.
                foreach (var category in viewModel.SelectedCategories)
                {
                    var categoryViewModel = new CustomCategoryViewModel(_passwordManagerConnector, category);
                    await categoryViewModel.LoadPropertiesAsync();
                    await categoryViewModel.LoadExternalApplicationsAsync();
                    AssignedCategories.Add(categoryViewModel);
                }

                // Selects the first category only when nothing was selected, so an existing
                // selection is kept.
                if (SelectedCategory == null)
                {
                    SelectedCategory = AssignedCategories.FirstOrDefault();
                }
            }
        }

        /// <summary>
        /// Deletes by setting IsActive to false. Items already on the server (I3D &gt; 0) are saved
        /// immediately. Items never saved are only removed from the list.
        /// </summary>
        private async Task DeleteAccess()
        {
            var result = DXMessageBox.Show("Soll der Zugang " + SelectedItem.Name + " wirklich entfernt werden?", "Löschen bestätigen", MessageBoxButton.YesNo);
            if (result != MessageBoxResult.Yes)
            {
                return;
            }

            SelectedItem.IsActive = false;
            if (SelectedItem.I3D > 0)
            {
                var saveItemResponse = await _passwordManagerConnector.SaveHotlineItem(SelectedItem.HotlineCustomItemDTO);

                // On a failed save the method returns before the removal, so the item stays in its
                // category.
                if (saveItemResponse.Status != StatusCode.OK)
                {
                    DXMessageBox.Show(saveItemResponse.Message, "Fehler beim Löschen des Zugangs");
                    return;
                }
            }

            SelectedCategory.Items.Remove(SelectedItem);
            // Clearing the item also clears SelectedPropertyValue through the setter.
            SelectedItem = null;
        }

        private void NewAccess()
        {
            // A missing customer number gives the new item customer 0. Selecting it starts its log
            // and property loads through the setter.
            var item = new CustomItemViewModel(_passwordManagerConnector, _passwordManagerDialogs, AccountSearchItemDTO.CustomerNumber.GetValueOrDefault(), SelectedCategory);
            SelectedCategory.Items.Add(item);
            SelectedItem = item;
        }

        /// <summary>
        /// Builds an unsaved copy of the selected item under the same category. The name gets "
        /// (Kopie)" appended, and each property value is cloned.
        /// </summary>
        private void CopyAccess()
        {
            var item = new CustomItemViewModel(_passwordManagerConnector, _passwordManagerDialogs, SelectedItem.CustomerI3D, SelectedItem.Category)
            {
                Name = SelectedItem.Name + " (Kopie)",
            };
            item.Applications = SelectedItem.Applications;
            foreach (var propertyValue in SelectedItem.PropertyValues)
            {
                // Each value DTO is cloned using the web service known types. Each clone is then
                // matched to its category property by ModuleCustomPropertyI3D. First() throws if
                // that property is missing from the category.
                var propertyValueCopy = propertyValue.ModuleCustomPropertyValueDTO.Clone(TaldaLia.Bradefen.WebServices.Connections.KnownTypes.GetKnownTypes(null).ToArray());
                var property = SelectedItem.Category.Properties.First(f => f.I3D == propertyValueCopy.ModuleCustomPropertyI3D);
                var propertyValueViewModel = new CustomPropertyValueViewModel(SelectedCategory, propertyValueCopy, property);
                // IDs and the object link are set to 0 and HasChanged to true, so SaveAsync stores
                // the copies as new records under the copied item's new I3D.
                propertyValueViewModel.HasChanged = true;
                propertyValueViewModel.I3D = 0;
                propertyValueViewModel.ItemI3D = 0;
                propertyValueViewModel.ModuleCustomPropertyValueDTO.I3D = 0;
                propertyValueViewModel.ModuleCustomPropertyValueDTO.ObjectI3D = 0;
                propertyValueViewModel.ModuleCustomPropertyValueDTO.ObjectKind = 0;
                item.PropertyValues.Add(propertyValueViewModel);
            }
            // Marks the copy as changed so SaveAsync includes it among the changed items.
            item.HasChanged = true;
            SelectedCategory.Items.Add(item);
            SelectedItem = item;
        }

        private async Task AuthenticateAsync()
        {
            // Logs in with the entered name and password as an admin web user. Only an OK status
            // sets IsAuthenticated. A failure shows the server message.
            var response = await _passwordManagerConnector.AuthenticateLogin(new AuthenticateLoginRequest
            {
                UserName = UserName,
                Password = Password,
                WebLoginType = Bradefen.Interfaces.Administration.Connections.WebLoginType.AdminWebUser
            });

            if (response.Status != StatusCode.OK)
            {
                DXMessageBox.Show(response.Message, "Anmeldung fehlgeschlagen");

                return;
            }

            // This is the only assignment of IsAuthenticated in this class.
            IsAuthenticated = true;
        }

        private void OnLogWrittenEvent(object sender, LogWrittenEventArgs logWrittenEventArgs)
        {
            // Reloads logs only when the written entry belongs to the currently selected item.
            // Entries for other items are ignored.
            if (logWrittenEventArgs.ItemI3D == SelectedItem?.I3D)
            {
                SelectedItem.LoadLogsAsync();
            }
        }

        /// <summary>
        /// Shows every category when the search text is empty. Otherwise a category is shown only
        /// if one of its item names contains the text, ignoring case, with null names treated as
        /// empty. For example, "mail" matches "Webmail". A category with no items is hidden while
        /// searching.
        /// </summary>
        private bool AssignedCategoriesFilter(object item)
        {
            var customCategory = (CustomCategoryViewModel)item;
            if (string.IsNullOrEmpty(AreaSearchString))
            {
                return true;
            }

            foreach (var customItem in customCategory.Items)
            {
                if ((customItem.Name ?? string.Empty).IndexOf(AreaSearchString, StringComparison.InvariantCultureIgnoreCase) >= 0)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Returns when login has already run, or when the server has no own mandator customer.
        /// Otherwise it puts that customer number into the account search as its search text.
        /// </summary>
        private async Task LoadDefaultCustomerAsync()
        {
            if (_firstLoginExecuted)
            {
                return;
            }

            var i3d = await _passwordManagerConnector.GetOwnMandatorCustomerI3D();
            if (!i3d.HasValue)
            {
                return;
            }

            SearchAccountViewModel.SearchText = i3d.Value.ToString();
        }

        /// <summary>
        /// Stored in the BindableBase property store, keyed by the property named in the
        /// expression. SetProperty raises the change notification for bindings.
        /// </summary>
        bool IViewModelWithLoading.IsLoading
        {
            get => GetProperty(() => ((IViewModelWithLoading)this).IsLoading);
            set => SetProperty(() => ((IViewModelWithLoading)this).IsLoading, value);
        }

        string IViewModelWithLoading.LoadingMessage
        {
            get => GetProperty(() => ((IViewModelWithLoading)this).LoadingMessage);
            set => SetProperty(() => ((IViewModelWithLoading)this).LoadingMessage, value);
        }

        /// <summary>
        /// Returns the temp path under the stored file name if it is free. Otherwise it counts up
        /// from 2 until a free name is found. For example, if report.pdf exists, it tries "report
        /// (2).pdf", then "report (3).pdf", and so on.
        /// </summary>
        private string GetOpenFilePath()
        {
            var tempPath = Path.Combine(Path.GetTempPath(), Path.GetFileName(SelectedPropertyValue.FileName));

            if (!File.Exists(tempPath))
            {
                return tempPath;
            }

            var directory = Path.GetDirectoryName(tempPath);
            var fileName = Path.GetFileNameWithoutExtension(tempPath);
            var ext = Path.GetExtension(tempPath);

            var i = 2;

            while (true)
            {
                // The number goes before the extension, so the file type and its associated
                // program stay the same.
                var replacementPath = $"{directory}\\{fileName} ({i}){ext}";

                if (!File.Exists(replacementPath))
                {
                    return replacementPath;
                }

                i++;
            }
        }
    }

}
