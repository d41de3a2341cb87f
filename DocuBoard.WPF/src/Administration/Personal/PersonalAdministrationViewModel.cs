/*
 * Backs the personnel administration screen. It lists employees, edits the selected one, and
 * stores it with its app user account, push notification tokens and personal data record through
 * the injected services. The constructor starts loading active employees, but the commands are
 * only created in OnViewReady. Selecting an employee starts an account load that fills
 * SelectedEmployeeAppUser, SelectedEmployeeMobileDevices and SupremoPersonalData, and a version
 * counter discards stale responses. Save stores the employee first to get its id, then the
 * account, the group membership for new employees, and the personal data record. Delete and
 * Reactivate switch state codes on the employee and its account, and failures are shown through
 * the message manager.
 */
using Caliburn.Micro;
using Castle.Core.Internal;
using Bradefen.Core.Extensions;
using Bradefen.Data.WebServices.Administration;
using Bradefen.Data.WebServices.Administration.Employees;
using Bradefen.Data.WebServices.EmployeeArea;
using Bradefen.Interfaces.RMMMonitoring;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring;
using TaldaLia.Bradefen.WebServices.Entities.SupRemo;
using TaldaLia.Bradefen.WebServices.RestRequests;
using DevExpress.Mvvm;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.Bradefen.Monitoring;
using DocuBoard.Contracts.SupRemo;
using DocuBoard.WPF.Helpers;
using DocuBoard.WPF.Resources;
using Zenvirix.MVVM.Util.Interfaces;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.Administration.Personal
{
    public sealed class PersonalAdministrationViewModel : Screen
    {
        #region Variables

        private readonly IEmployeeService _employeeService;
        private readonly IMessageManager _messageManager;
        private readonly IAppUserService _appUserService;
        private readonly IMonCheckNotificationSettingsService _notificationService;
        private readonly ISupRemoService _supRemoService;

        private bool _isLoading;
        /// <summary>
        /// Mirrors the inactive checkbox. Delete reads it to decide whether a deactivated employee
        /// stays in the list.
        /// </summary>
        private bool _showInactive;
        private AppUserDTO _selectedEmployeeAppUser;

        private bool _isLoadingAppUser;
        /// <summary>
        /// Each LoadEmployeeAccountData call increments this counter. A load that finds a different
        /// value after an await drops its results, so only the newest selection writes the account
        /// fields.
        /// </summary>
        private int _accountLoadVersion;
        private string _newPasswordConfirm;
        private string _newPassword;

        private List<ZenvirixMobilePhonePushNotificationTokenDTO> _selectedEmployeeMobileDevices;
        private ObservableCollection<EmployeeModel> _employees;
        private EmployeeModel _selectedEmployee;

        private SupremoPersonalDataDTO _supremoPersonalData;
        /// <summary>
        /// Cache of all personal data records, filled in LoadAllEmployees and again after each
        /// save. Records are matched by UserI3D without a service call per selection.
        /// </summary>
        private List<SupremoPersonalDataDTO> _allSupremoPersonalData;
        #endregion

        #region Constructor

        public PersonalAdministrationViewModel(
            IEmployeeService employeeService,
            IMessageManager messageManager,
            IAppUserService appUserService,
            IMonCheckNotificationSettingsService notificationService,
            ISupRemoService supRemoService)
        {
            _employeeService = employeeService;
            _messageManager = messageManager;
            _appUserService = appUserService;
            _notificationService = notificationService;
            _supRemoService = supRemoService;

            DisplayName = LocalizedStrings.PersonalAdministrationViewModel_PersonalAdministrationViewModel_PersonalVerwaltung;

            Employees = new ObservableCollection<EmployeeModel>();

            // Not awaited: this async void load keeps running after construction returns, and it
            // ends by selecting a blank new employee.
            LoadAllEmployees();
        }

        #endregion

        #region Public Properties

        public EmployeeModel SelectedEmployee
        {
            get => _selectedEmployee;
            set
            {
                Set(ref _selectedEmployee, value);
                // Runs on every assignment, even when Set sees the same value, so reassigning the
                // current employee reloads its account data.
                OnSelectedEmployeeChanged(_selectedEmployee);
            }
        }

        public bool IsLoading
        {
            get => _isLoading;
            set => Set( ref _isLoading, value );
        }

        public bool IsLoadingAppUser
        {
            get => _isLoadingAppUser;
            set => Set(ref _isLoadingAppUser, value);
        }

        public ObservableCollection<EmployeeModel> Employees
        {
            get => _employees;
            set => Set(ref _employees, value);
        }

        public AppUserDTO SelectedEmployeeAppUser
        {
            get => _selectedEmployeeAppUser;
            set => Set(ref _selectedEmployeeAppUser, value);
        }

        public List<ZenvirixMobilePhonePushNotificationTokenDTO> SelectedEmployeeMobileDevices
        {
            get => _selectedEmployeeMobileDevices;
            set => Set(ref _selectedEmployeeMobileDevices, value);
        }

        public string NewPassword
        {
            get => _newPassword;
            set
            {
                Set(ref _newPassword, value);
            }
        }

        public string NewPasswordConfirm
        {
            get => _newPasswordConfirm;
            set
            {
                Set(ref _newPasswordConfirm, value);
            }
        }
        public SupremoPersonalDataDTO SupremoPersonalData
        {
            get => _supremoPersonalData;
            set => Set(ref _supremoPersonalData, value);
        }

        #endregion

        #region Commands

        /// <summary>
        /// Called from OnViewReady, so the command properties stay null until then. They raise no
        /// change notification, which is why OnViewReady calls Refresh afterwards.
        /// </summary>
        private void InitializeCommands()
        {
            DeleteCommand = new DelegateCommand(Delete);
            NewCommand = new DelegateCommand(New);
            SaveCommand = new DelegateCommand(Save);
            ReactivateCommand = new AsyncCommand(Reactivate);
            // Receives the checkbox state as its parameter.
            ShowInactiveEmployeesCommand = new AsyncCommand<bool>(ShowInactiveEmployees);
        }

        public System.Windows.Input.ICommand DeleteCommand { get; set; }
        public System.Windows.Input.ICommand NewCommand { get; set; }
        public System.Windows.Input.ICommand SaveCommand { get; set; }
        public System.Windows.Input.ICommand ShowInactiveEmployeesCommand { get; set; }
        public System.Windows.Input.ICommand ReactivateCommand { get; set; }

        /// <summary>
        /// The order matters: the employee is saved first because the I3D it returns is written
        /// into the account and the personal data record before those are saved.
        /// </summary>
        private async void Save()
        {
            // For a null selection the branch below returns first, so ValidateSave's own null
            // message is not shown.
            var canSaveResult = ValidateSave();

            if (SelectedEmployee != null)
            {
                // Marks the employee as state 1 before saving, and this happens even when
                // validation then fails.
                SelectedEmployee.State = 1;
            }
            else
            {
                _messageManager.Show(LocalizedStrings.PersonalAdministrationViewModel_Save_BitteWählenSieEinenMitarbeiterAusBevorSieSpeichern,
                    LocalizedStrings.PersonalAdministrationViewModel_Save_SpeichernNichtMöglich,
                    System.Windows.MessageBoxButton.OK,
                    System.Windows.MessageBoxImage.Exclamation);

                return;
            }

            if (canSaveResult.IsSuccess)
            {
                // I3D 0 means the employee has not been stored yet. The value is captured before
                // saving because the save overwrites I3D.
                bool isNewEmployee = SelectedEmployee.I3D == 0;

                var saveResult = await _employeeService.SaveEmployee(SelectedEmployee.ToDto());

                if (saveResult.IsSuccess)
                {
                    if (saveResult.Data != null)
                    {
                        // Data holds the stored id. For a new employee, I3D goes from 0 to the id
                        // the service returned.
                        SelectedEmployee.I3D = saveResult.Data.Value;

                        if (isNewEmployee)
                        {
                            SelectedEmployee.IsActive = true;
                            // Only new employees are added here. Existing ones are already in
                            // Employees and are updated through the same model instance.
                            Employees.Add(SelectedEmployee);
                        }

                        // Links the account to the employee id, which new employees only have from
                        // this point on.
                        if (SelectedEmployeeAppUser != null) SelectedEmployeeAppUser.EmployeeI3D = SelectedEmployee.I3D;

                        var accountDataSaved = await SaveOrUpdateAppUser(SelectedEmployeeAppUser);
                        if (accountDataSaved.IsError)
                        {
                            _messageManager.ShowError(accountDataSaved.Message,
                                LocalizedStrings.PersonalAdministrationViewModel_Save_FehlerBeimSpeichernDerAccountDaten,
                                System.Windows.MessageBoxButton.OK,
                                System.Windows.MessageBoxImage.Hand);

                            return;
                        }

                        // Groups are assigned only for new employees, and only when the account
                        // save returned a DTO. SaveOrUpdateAppUser returns success with null data
                        // for a null account.
                        if (isNewEmployee && accountDataSaved.Data != null)
                        {
                            await AssignUserToGroup(accountDataSaved.Data.I3D);
                        }


                        // SupremoPersonalData is non-null here because OnSelectedEmployeeChanged
                        // always provides an instance. The cache lookup yields the existing
                        // record's I3D, or 0 when none exists, e.g. for a newly saved employee.
                        SupremoPersonalData.I3D = _allSupremoPersonalData?.FirstOrDefault(x => x.UserI3D == SelectedEmployee.I3D)?.I3D ?? 0;
                        SupremoPersonalData.UserI3D = SelectedEmployee.I3D;
                        var result = await _supRemoService.SaveOrUpdateSupremoPersonalData(SupremoPersonalData);

                        if (result.IsError)
                        {
                            _messageManager.ShowError(result.Message,
                                LocalizedStrings.PersonalAdministrationViewModel_Save_FehlerBeimSpeichernDerSupremoPersonalData,
                                System.Windows.MessageBoxButton.OK,
                                System.Windows.MessageBoxImage.Hand);

                            return;
                        }

                        // Reloads the cache so the next save of this employee finds the record's
                        // I3D instead of 0.
                        var allSupremo = await _supRemoService.GetSupremoPersonalData();

                        if (allSupremo.IsSuccess)
                        {
                            _allSupremoPersonalData = allSupremo.Data;
                        }

                        _messageManager.Show(LocalizedStrings.ClientAdministrationViewModel_SaveLogo_SpeichernErfolgreich,
                                    LocalizedStrings.ClientAdministrationViewModel_SaveLogo_SpeichernErfolgreich,
                                    System.Windows.MessageBoxButton.OK,
                                    System.Windows.MessageBoxImage.Information);

                    }
                    else
                    {
                        _messageManager.Show(LocalizedStrings.PersonalAdministrationViewModel_Save_BeimSpeichernWurdeKeinErgebnisZurückGeliefert,
                            LocalizedStrings.PersonalAdministrationViewModel_Save_SpeichernNichtMöglich,
                            System.Windows.MessageBoxButton.OK,
                            System.Windows.MessageBoxImage.Hand);
                    }
                }
                else
                {
                    _messageManager.Show(saveResult.Message,
                        LocalizedStrings.PersonalAdministrationViewModel_Save_SpeichernNichtMöglich,
                        System.Windows.MessageBoxButton.OK,
                        System.Windows.MessageBoxImage.Hand);
                }

                // Reached whenever validation passed, both after a successful employee save and
                // after a failed one. The account and personal data error paths return before this
                // point.
                if (SelectedEmployeeMobileDevices?.Any() == true)
                {
                    await _notificationService.SaveOrUpdateZenvirixMobilePhonePushNotificationTokens(SelectedEmployeeMobileDevices);
                }
            }
            else
            {
                _messageManager.Show(canSaveResult.Message,
                    LocalizedStrings.PersonalAdministrationViewModel_Save_SpeichernNichtMöglich,
                    System.Windows.MessageBoxButton.OK,
                    System.Windows.MessageBoxImage.Hand);
            }
        }

        /// <summary>
        /// Acts only on an employee whose state is not 1. It sets the state and IsActive, saves,
        /// and then sets the account status back to 1; if the employee save fails, the account is
        /// left as it was.
        /// </summary>
        private async Task Reactivate()
        {
            if (SelectedEmployee == null)
            {
                return;
            }

            var isActive = SelectedEmployee.State == 1;

            if (isActive)
            {
                return;
            }

            SelectedEmployee.State = 1;
            SelectedEmployee.IsActive = true;

            var saveResult = await _employeeService.SaveEmployee(SelectedEmployee.ToDto());
            if (!saveResult.IsSuccess)
            {
                _messageManager.Show(saveResult.Message,
                    LocalizedStrings.PersonalAdministrationViewModel_Reactivate_PersonKonnteNichtAktiviertWerden,
                    System.Windows.MessageBoxButton.OK,
                    System.Windows.MessageBoxImage.Hand);

                return;
            }

            await ReactivateAppUser(SelectedEmployeeAppUser);
        }

        /// <summary>
        /// Checked appends inactive employees to the current list. Unchecked reloads the active
        /// list, which replaces Employees and so drops the inactive ones again.
        /// </summary>
        private async Task ShowInactiveEmployees(bool isChecked)
        {
            using var loading = IsLoadingHelper.Set(x => IsLoading = x);

            _showInactive = isChecked;
            if (!isChecked)
            {
                // Replaces the whole collection with the active employees and selects a new blank
                // employee.
                LoadAllEmployees();
                return;
            }
            
            var allEmployees = await _employeeService.GetAllInactiveEmployees();

            if (!allEmployees.IsSuccess)
            {
                _messageManager.Show(allEmployees.Message,
                    LocalizedStrings.PersonalAdministrationViewModel_LoadAllEmployees_PersonalKonnteNichtGeladenWerden,
                    System.Windows.MessageBoxButton.OK,
                    System.Windows.MessageBoxImage.Hand);

                return;
            }

            // AddRange appends to the existing collection, so the active employees stay and the
            // inactive ones follow them.
            Employees.AddRange(allEmployees.Data.Select(dto => new EmployeeModel(dto)));
        }

        /// <summary>
        /// Makes sure the group holds the right whose id is in rightCustomerGeneral. It reads the
        /// group's rights, returns if that right is already among them, and otherwise assigns it.
        /// Errors are shown and end the method, and nothing is returned to the caller.
        /// </summary>
        private async Task CheckDefaultGroupRights(int appGroupI3D)
        {
            var right = await _appUserService.GetAppRightsFromGroup(appGroupI3D);

            if (right.IsError)
            {
                _messageManager.ShowError($"{LocalizedStrings.PersonalAdministrationViewModel_CheckDefaultGroupRights_EsIstFolgenderFehlerBeimLadenDerRechteAufgetreten} {Environment.NewLine}{right.Message}",
                            LocalizedStrings.PersonalAdministrationViewModel_VoucherPosition_Error,
                            System.Windows.MessageBoxButton.OK,
                            System.Windows.MessageBoxImage.Hand);

                return;
            }

            var rightCustomerGeneral = 20400088;
            // x?.I3D tolerates null entries in the returned list.
            if (right.Data.Any(x => x?.I3D == rightCustomerGeneral))
            {
                return;
            }

            var assignedRight = await _appUserService.AssignGroupToRight(new AssignGroupToRightRequest
            {
                AppGroupI3D = appGroupI3D,
                AppRightI3D = rightCustomerGeneral
            });

            if (assignedRight.IsError)
            {
                _messageManager.ShowError($"{LocalizedStrings.PersonalAdministrationViewModel_CheckDefaultGroupRights_EsIstFolgenderFehlerBeimSetztenDesRechtsKundenAllgemeinAufgetreten} {Environment.NewLine}{assignedRight.Message}",
                            LocalizedStrings.PersonalAdministrationViewModel_VoucherPosition_Error,
                            System.Windows.MessageBoxButton.OK,
                            System.Windows.MessageBoxImage.Hand);

                return;
            }
        }

        /// <summary>
        /// Adds the account to the group named by the localized all-users string, creating that
        /// group if it is missing. It then makes sure the group has its default right. Returns the
        /// group id, or null after any reported failure.
        /// </summary>
        private async Task<int?> AssignUserToGroup(int appUserI3D)
        {
            var allGroups = await _appUserService.GetGroups(new Bradefen.BusinessLogic.Administration.Rights.GroupFilter { AllGroups = true });

            if (allGroups.IsError)
            {
                _messageManager.ShowError($"{LocalizedStrings.PersonalAdministrationViewModel_AssignUserToGroup_EsIstFolgenderFehlerBeimLadenDerGruppenAufgetreten} {Environment.NewLine}{allGroups.Message}",
                            LocalizedStrings.PersonalAdministrationViewModel_VoucherPosition_Error,
                            System.Windows.MessageBoxButton.OK,
                            System.Windows.MessageBoxImage.Hand);

                return null;
            }

            var nameOfUserGroup = LocalizedStrings.PersonalAdministrationViewModel_AssignUserToGroup_AlleBenutzer;
            // Ordering by I3D means that when several groups share the name, the one with the
            // lowest id is used.
            var allEmployeeGroup = allGroups.Data.OrderBy(x => x.I3D).FirstOrDefault(x => x.Name == nameOfUserGroup);

            if (allEmployeeGroup == null)
            {
                // Neue Gruppe für alle Mitarbeiter
                var activeCustomersGroup = await _appUserService.CreateRightGroup(nameOfUserGroup);

                // A group without data counts as a failure because its I3D is needed for the
                // assignment below.
                if ((activeCustomersGroup.IsError || activeCustomersGroup.Data == null))
                {
                    _messageManager.ShowError($"{LocalizedStrings.PersonalAdministrationViewModel_AssignUserToGroup_EsIstFolgenderFehlerBeimAnlegenDerGruppe} '{nameOfUserGroup}' {LocalizedStrings.PersonalAdministrationViewModel_AssignUserToGroup_Aufgetreten} {Environment.NewLine}{activeCustomersGroup.Message}",
                            LocalizedStrings.PersonalAdministrationViewModel_VoucherPosition_Error,
                            System.Windows.MessageBoxButton.OK,
                            System.Windows.MessageBoxImage.Hand);

                    return null;
                }

                allEmployeeGroup = activeCustomersGroup.Data;
            }



            var assignedUserToGroup = await _appUserService.AssignAppUserToGroup(new AssignAppUserToGroupRequest
            {
                GroupI3D = allEmployeeGroup.I3D,
                AppUserI3D = appUserI3D
            });

            if (assignedUserToGroup.IsError)
            {
                _messageManager.ShowError($"{LocalizedStrings.PersonalAdministrationViewModel_AssignUserToGroup_EsIstFolgenderFehlerBeimZuweisenDesBenutzersZuDerGruppe} '{nameOfUserGroup}' {LocalizedStrings.PersonalAdministrationViewModel_AssignUserToGroup_Aufgetreten} {Environment.NewLine}{assignedUserToGroup.Message}",
                            LocalizedStrings.PersonalAdministrationViewModel_VoucherPosition_Error,
                            System.Windows.MessageBoxButton.OK,
                            System.Windows.MessageBoxImage.Hand);

                return null;
            }

            // Runs for existing and newly created groups alike, so a group that lacks the right
            // gets it the next time a new employee is saved.
            await CheckDefaultGroupRights(allEmployeeGroup.I3D);
            return allEmployeeGroup.I3D;
        }

        /// <summary>
        /// Soft delete: after confirmation, the employee is saved with state 2 and the account
        /// status is set to 2; no records are removed.
        /// </summary>
        private async void Delete()
        {
            // The confirmation comes before the null check, so the question is shown even with no
            // selection.
            if(_messageManager.Show(LocalizedStrings.PersonalAdministrationViewModel_Delete_Wirklich_loeschen,
                    LocalizedStrings.PersonalAdministrationViewModel_Delete_Loeschen,
                    System.Windows.MessageBoxButton.YesNo,
                    System.Windows.MessageBoxImage.Question) != System.Windows.MessageBoxResult.Yes)
            {
                return;
            }

            if (SelectedEmployee == null)
            {
                return;
            }

            SelectedEmployee.State = 2;

            var saveResult = await _employeeService.SaveEmployee(SelectedEmployee.ToDto());

            if (saveResult.IsSuccess)
            {
                SelectedEmployee.IsActive = false;
                // While inactive employees are shown, the deactivated employee stays visible so it
                // can be reactivated.
                if (!_showInactive)
                {
                    Employees.Remove(SelectedEmployee);
                }

                // Only reached after the employee save succeeded. An account error is shown, but
                // the employee stays deactivated.
                var deleted = await DeleteAppUser(SelectedEmployeeAppUser);

                if (deleted.IsError)
                {
                    _messageManager.ShowError(deleted.Message,
                        LocalizedStrings.PersonalAdministrationViewModel_VoucherPosition_Error,
                        System.Windows.MessageBoxButton.OK,
                        System.Windows.MessageBoxImage.Hand);
                }
            }
            else
            {
                _messageManager.Show(saveResult.Message, LocalizedStrings.PersonalAdministrationViewModel_Delete_LöschenNichtMöglich,
                    System.Windows.MessageBoxButton.OK,
                    System.Windows.MessageBoxImage.Hand);
            }
        }

        private async Task<Result> DeleteAppUser(AppUserDTO appUser)
        {
            // An account with I3D 0 was never stored, so there is nothing to deactivate. Returning
            // success with no data lets the caller treat it like a completed save.
            if (appUser == null || appUser.I3D == 0)
            {
                return Result.AsSuccess(null, null);
            }

            appUser.Status = 2;

            var saveOrUpdatedAccountDataResult = await _appUserService.SaveOrUpdateAppUserAsync(appUser);

            return saveOrUpdatedAccountDataResult;
        }

        private async Task<Result> ReactivateAppUser(AppUserDTO appUser)
        {
            // As in DeleteAppUser, an absent or never-stored account is a no-op success, and a
            // stored one gets status 1.
            if (appUser == null || appUser.I3D == 0)
            {
                return Result.AsSuccess(null, null);
            }

            appUser.Status = 1;

            var saveOrUpdatedAccountDataResult = await _appUserService.SaveOrUpdateAppUserAsync(appUser);

            return saveOrUpdatedAccountDataResult;
        }

        private void New()
        {
            // New employees start with state 1 and a commencement date one month before the
            // current time. Assigning SelectedEmployee starts the account load for I3D 0.
            var employeeDTO = new EmployeeDTO { State = 1, CommencementDate = DateTime.Now.AddMonths(-1) };
            var employeemodel = new EmployeeModel(employeeDTO);
            SelectedEmployee = employeemodel;
        }

        /// <summary>
        /// Wird aufgerufen nachdem alle Bindings aufgebaut worden sind.
        /// </summary>
        /// <param name="view">Die Ansicht</param>
        protected override void OnViewReady(object view)
        {
            base.OnViewReady(view);
            InitializeCommands();
            // Refresh re-notifies all bound properties, so the command properties set by
            // InitializeCommands reach the view.
            Refresh();
        }

        /// <summary>
        /// Is used to "transform" a given Instance of a EmployeeModel to a EmployeePreviewDTO
        /// </summary>
        private EmployeePreviewDTO GetSelectedEmployeePreview()
        {
            if (SelectedEmployee == null)
            {
                return null;
            }

            return ConvertEmployeeModelToEmployeePreviewDto(SelectedEmployee);
        }

        /// <summary>
        /// Returns null for a null model. The preview fields are read from SelectedEmployee, so the
        /// result reflects the current selection.
        /// </summary>
        public EmployeePreviewDTO ConvertEmployeeModelToEmployeePreviewDto(EmployeeModel employeeModel)
        {
            if (employeeModel == null) return null;

            var dto = new EmployeePreviewDTO
            {
                I3D = SelectedEmployee.I3D,
                DefaultStorageI3D = SelectedEmployee.DefaultStorageI3D,

                State = SelectedEmployee.State,
                ShortSign = SelectedEmployee.ShortSign,

                DisplayText = SelectedEmployee.DisplayText,
                RemainingDaysOfVacation = SelectedEmployee.RemainingDaysOfVacation,
                VacationEntitlement = SelectedEmployee.VacationEntitlement,

                FullName = SelectedEmployee.FullName,
                Dispatcher = SelectedEmployee.Dispatcher,
                SupportLevel = SelectedEmployee.SupportLevel,
                Email = SelectedEmployee.EMail,
                FirstName = SelectedEmployee.FirstName,
                LastName = SelectedEmployee.LastName,

                Template1 = SelectedEmployee.Template1,
                Template2 = SelectedEmployee.Template2,
                Template3 = SelectedEmployee.Template3,
                Template4 = SelectedEmployee.Template4
            };
            return dto;
        }


        private void OnSelectedEmployeeChanged(EmployeeModel selectedEmployee)
        {
            if(selectedEmployee != null)
            {
                // Fire-and-forget: the task is discarded, and LoadEmployeeAccountData itself
                // filters out stale completions through the version counter.
                _ = LoadEmployeeAccountData(_selectedEmployee.I3D);
            }

            // Keeps SupremoPersonalData non-null for Save and ValidateSave. The account load may
            // replace it later.
            if (SupremoPersonalData == null)
            {
                SupremoPersonalData = new SupremoPersonalDataDTO();
            }

            // The password fields are cleared on every selection, so a typed password never
            // carries over to another employee.
            NewPassword = null;
            NewPasswordConfirm = null;

        }


        private async void LoadAllEmployees()
        {
            using var loading = IsLoadingHelper.Set(x => IsLoading = x);

            var allEmployees = await _employeeService.GetAllActivesEmployees();

            if (allEmployees.IsSuccess)
            {
                // Entries with last name Support or Support2 are removed before the list is built.
                allEmployees.Data.RemoveWhere(x => x.LastName == "Support" || x.LastName == "Support2");

                var list = allEmployees.Data.OrderBy(o => o.I3D).Select(dto => new EmployeeModel(dto)).ToList();
               
                // Assigns a new collection rather than clearing the old one, which also discards
                // any inactive employees appended earlier.
                Employees = new ObservableCollection<EmployeeModel>(list);

                var allSupremo = await _supRemoService.GetSupremoPersonalData();

                if (allSupremo.IsSuccess)
                {
                    _allSupremoPersonalData = allSupremo.Data;
                }
            }
            else
            {
                _messageManager.Show(allEmployees.Message,
                    LocalizedStrings.PersonalAdministrationViewModel_LoadAllEmployees_PersonalKonnteNichtGeladenWerden,
                    System.Windows.MessageBoxButton.OK,
                    System.Windows.MessageBoxImage.Hand);
            }

            // Runs after success and failure alike, leaving a blank new employee selected.
            New();
        }

        /// <summary>
        /// Errors from the account lookup are shown, and the account is then left empty.
        /// </summary>
        private async Task LoadEmployeeAccountData(int employeeI3D)
        {
            using var loading = IsLoadingHelper.Set(x => IsLoadingAppUser = x);
            // Each call takes the next version. Selecting A gives 1 and selecting B before A's
            // response gives 2, so A's result arrives with 1 != 2 and is dropped.
            var version = ++_accountLoadVersion;

            var getResultAppUser = await _appUserService.GetFilteredListAppUserWithoutPasswordAsync(new AppUserFilter { PersonalI3D = new List<int> { employeeI3D } });

            if (version != _accountLoadVersion) return;

            if(getResultAppUser.IsError)
            {
                _messageManager.ShowError(getResultAppUser.Message,
                    LocalizedStrings.PersonalAdministrationViewModel_VoucherPosition_Error,
                    System.Windows.MessageBoxButton.OK,
                    System.Windows.MessageBoxImage.Hand);
                SelectedEmployeeAppUser = null;
                SelectedEmployeeMobileDevices = null;
                // Even on error, the personal data record is taken from the cache so the form
                // matches the employee.
                SupremoPersonalData = _allSupremoPersonalData?.FirstOrDefault(x => x.UserI3D == employeeI3D) ?? new SupremoPersonalDataDTO();
                return;
            }

            // Without an existing account a blank AppUserDTO is used, so Save can create an
            // account for the employee.
            SelectedEmployeeAppUser = getResultAppUser.Data.FirstOrDefault() ?? new AppUserDTO();

            if (SelectedEmployeeAppUser == null) return;

            // Loads the push tokens of that account; for a blank account the filter uses I3D 0.
            var tokens = await _notificationService.GetZenvirixMobilePhonePushNotificationTokens(new ZenvirixMobilePhonePushNotificationTokensFilter
            {
                UserI3Ds = SelectedEmployeeAppUser.I3D.ObjectToList()
            });

            // A second check is needed because a newer selection may have started while the tokens
            // were loading.
            if (version != _accountLoadVersion) return;

            SelectedEmployeeMobileDevices = tokens.Data;

            // Matched by SelectedEmployee.I3D here, while the error path uses the employeeI3D
            // argument.
            SupremoPersonalData = _allSupremoPersonalData?.FirstOrDefault(x => x.UserI3D == SelectedEmployee.I3D) ?? new SupremoPersonalDataDTO();
        }

        /// <summary>
        /// For a non-null account, NewPassword is copied into the DTO and LastPasswordChangedDate
        /// is set to now on every save. A null account returns success with null data.
        /// </summary>
        private async Task<Result<AppUserDTO>> SaveOrUpdateAppUser(AppUserDTO appUser)
        {
            if (appUser == null)
            {
                return Result<AppUserDTO>.AsSuccess(null);
            }

            appUser.LastPasswordChangedDate = DateTime.Now;

            appUser.Password = NewPassword;

            var saveOrUpdatedAccountDataResult = await _appUserService.SaveOrUpdateAppUserAsync(appUser); 

            return saveOrUpdatedAccountDataResult;
        }

        /// <summary>
        /// A null account has nothing to check. Otherwise both entries must match and meet
        /// PasswordMinLength: with a minimum of 8, "abc" fails at length 3. For a null NewPassword
        /// the lifted comparison null &lt; 8 is false, so two null fields pass.
        /// </summary>
        private Result IsValidAppUserPassword(AppUserDTO appUser, string newPassword, string newPasswordConfirm)
        {
            if (appUser == null) 
            {
                return Result.AsSuccess();
            }

            if (newPassword != newPasswordConfirm)
            {
                return Result.AsError(LocalizedStrings.CreateWebAccountViewModel_CanCreateWebAccount_PasswörterStimmenNichtÜberein);
            }

            if(newPassword?.Length < appUser.PasswordMinLength)
            {
                return Result.AsError(LocalizedStrings.PersonalAdministrationViewModel_IsValidAppUserPassword_DasAngegebenePasswortIstZuKurz);
            }

            return Result.AsSuccess();
        }

        /// <summary>
        /// Checks run in order and the first failure wins: selection, first name, last name,
        /// password, email when the account has a name, then the token and owner pairing.
        /// </summary>
        private Result ValidateSave()
        {
            if (SelectedEmployee == null)  
            {
                return Result.AsError(LocalizedStrings.PersonalAdministrationViewModel_ValidateSave_BitteWählenSieVorherEinenMitarbeiterAus);
            }

            if (string.IsNullOrEmpty(SelectedEmployee.FirstName))
            {
                return Result.AsError(LocalizedStrings.PersonalAdministrationViewModel_ValidateSave_VornameDarfNichtLeerSein);
            }

            if (string.IsNullOrEmpty(SelectedEmployee.LastName))
            {
                return Result.AsError(LocalizedStrings.PersonalAdministrationViewModel_ValidateSave_NachnameDarfNichtLeerSein);
            }

            var items = IsValidAppUserPassword(SelectedEmployeeAppUser, NewPassword, NewPasswordConfirm);
            if (items.IsError)
            {
                return Result.AsError(items.Message);
            }

            // Email is required only when the account has a name.
            if (!(SelectedEmployeeAppUser?.Name).IsNullOrEmpty() && SelectedEmployee.EMail.IsNullOrEmpty())
            {
                return Result.AsError(LocalizedStrings.PersonalAdministrationViewModel_ValidateSave_EmailDarfNichtLeerSein);
            }

            // Token and OwnerId must both be filled or both be empty. Token "x" with an empty
            // OwnerId compares false != true and fails.
            if (SupremoPersonalData != null && string.IsNullOrEmpty(SupremoPersonalData.Token) != string.IsNullOrEmpty((SupremoPersonalData.OwnerId)))
            {
                return Result.AsError(LocalizedStrings.PersonalAdministrationViewModel_ValidateSave_BittegebenSiesowohleinenTokenalsaucheineOwnerIDan);
            }

            return Result.AsSuccess();
        }
        #endregion
    }
}
