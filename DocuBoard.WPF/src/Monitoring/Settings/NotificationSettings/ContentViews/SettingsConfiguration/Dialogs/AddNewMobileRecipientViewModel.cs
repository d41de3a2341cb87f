/*
 * Dialog view model that lists the mobile devices registered for push notifications, each joined
 * with its app user and that user's employee. Initialize must be awaited before MobileDevices is
 * read. It fetches the device tokens with a default filter, all app users and all active
 * employees, one after another, and then builds one MonCheckNotificationMobileDeviceModel per
 * device. SelectedDevices holds the chosen entries as plain objects. Accept and Cancel only close
 * the dialog with true or false, and the caller then reads SelectedDevices.
 */
using Caliburn.Micro;
using Bradefen.Data.WebServices.Administration;
using Bradefen.Data.WebServices.EmployeeArea;
using Bradefen.Interfaces.RMMMonitoring;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring;
using DevExpress.Mvvm;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.Bradefen.Monitoring;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.Monitoring.Settings.NotificationSettings.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;

namespace DocuBoard.WPF.Views.Monitoring.Settings.NotificationSettings.ContentViews.SettingsConfiguration.Dialogs
{
    public class AddNewMobileRecipientViewModel : Screen
    {
        #region commands

        public ICommand AcceptCommand { get; set; }
        public ICommand CancelCommand { get; set; }

        #endregion commands

        #region properties

        /// <summary>
        /// Null until Initialize assigns it. As an auto-property it raises no change notice when
        /// set.
        /// </summary>
        public List<MonCheckNotificationMobileDeviceModel> MobileDevices { get; set; }

        private List<object> _selectedDevices;

        public List<object> SelectedDevices
        {
            get => _selectedDevices;
            set => Set(ref _selectedDevices, value);
        }

        #endregion properties

        #region fields

        private readonly IAppUserService _appUserService;
        private readonly IEmployeeService _employeeService;
        private readonly IMonCheckNotificationSettingsService _monCheckNotificationSettingsService;

        #endregion fields

        #region constructor

        public AddNewMobileRecipientViewModel(IAppUserService appUserService, IEmployeeService employeeService, IMonCheckNotificationSettingsService monCheckNotificationSettingsService)
        {
            DisplayName = LocalizedStrings.AddNewMobileRecipientViewModel_AddMobileRecipient;
            _appUserService = appUserService;
            _employeeService = employeeService;
            _monCheckNotificationSettingsService = monCheckNotificationSettingsService;


            SelectedDevices = new List<object>();
            InitCommands();
        }

        #endregion constructor

        #region methods

        private void InitCommands()
        {
            // AsyncCommand awaits the close task, unlike the DelegateCommand dialogs in this
            // folder, which discard it.
            AcceptCommand = new AsyncCommand(async () => await TryCloseAsync(true));
            CancelCommand = new AsyncCommand(async () => await TryCloseAsync(false));
        }

        public async Task Initialize()
        {
            // Each result's Data is enumerated or searched below without a check, so all three
            // calls must return a non-null list for the loop to run.
            Result<List<ZenvirixMobilePhonePushNotificationTokenDTO>> devices = await _monCheckNotificationSettingsService.GetZenvirixMobilePhonePushNotificationTokens(new ZenvirixMobilePhonePushNotificationTokensFilter());
            Result<List<AppUserDTO>> users = await _appUserService.GetAllAppUsers();
            Result<List<EmployeeDTO>> employees = await _employeeService.GetAllActivesEmployees();

            List<MonCheckNotificationMobileDeviceModel> data = new List<MonCheckNotificationMobileDeviceModel>();
            foreach (var mobileDevice in devices.Data)
            {
                // Matches on I3D equal to the device's UserI3D. A device whose user is not in the
                // list gets a null user.
                AppUserDTO user = users.Data.FirstOrDefault(x => x.I3D == mobileDevice.UserI3D);
                // When there is no user, user?.EmployeeI3D yields null instead of throwing, so the
                // employee lookup compares against null. A user whose employee is inactive or
                // missing also gets a null employee, because only active employees were fetched.
                data.Add(new MonCheckNotificationMobileDeviceModel(mobileDevice, employees.Data.FirstOrDefault(x => x.I3D == user?.EmployeeI3D), user));
            }

            // The list is assigned in one step after every device has been joined.
            MobileDevices = data;
        }

        #endregion methods
    }
}
