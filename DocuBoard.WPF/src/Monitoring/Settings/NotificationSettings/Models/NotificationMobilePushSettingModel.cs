/*
 * Holds the editable mobile push part of one notification setting: an enabled flag, title and
 * body, which results (error, warning, success) send a push, six adviser flags, and the assigned
 * mobile devices. The parameterless constructor sets up a new setting. The DTO constructor
 * rebuilds a stored one by joining each assigned device to its push token, app user and employee.
 * Both constructors call SetUnchanged only after every setter has run. AddMobileRecipient and
 * DeleteMobileRecipient edit the device list. ToDto writes back only the scalar fields, not the
 * devices or IsEnabled.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Caliburn.Micro;
using Bradefen.Data.WebServices.Administration;
using Bradefen.Data.WebServices.Administration.Employees;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.Notification;
using DocuBoard.WPF.Utilities;
using DocuBoard.WPF.Views.Monitoring.Settings.NotificationSettings.ContentViews.SettingsConfiguration.Dialogs;
using Zenvirix.MVVM.Util.Implementations.Manager;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.Monitoring.Settings.NotificationSettings.Models
{
    public class NotificationMobilePushSettingModel : RiverModel
    {
        #region fields

        private bool _isEnabled;
        private int _notificationSettingI3D;
        private string _title;
        private string _body;
        private bool _sendOnError;
        private bool _sendOnWarning;
        private bool _sendOnSuccess;
        private bool _adviser1;
        private bool _adviser2;
        private bool _adviser3;
        private bool _adviser4;
        private bool _adviser5;
        private bool _adviser6;
        private ObservableCollection<MonCheckNotificationMobileDeviceModel> _assignedMobileDevices;
        private MonCheckNotificationMobileDeviceModel _selectedMobileDevice;
        #endregion

        #region constructor

        /// <summary>
        /// A new setting starts disabled, sends only on errors, has only Adviser1 set and has no
        /// devices.
        /// </summary>
        public NotificationMobilePushSettingModel()
        {
            this.IsEnabled = false;
            this.SendOnSuccess = false;
            this.SendOnWarning = false;
            this.SendOnError = true;
            this.SendOnSuccess = false;
            this.Adviser1 = true;
            this.Adviser2 = false;
            this.Adviser3 = false;
            this.Adviser4 = false;
            this.Adviser5 = false;
            this.Adviser6 = false;
            
            // The list is created here so that AddRange and Remove in the recipient methods always
            // have a collection to work on.
            this.AssignedMobileDevices = new ObservableCollection<MonCheckNotificationMobileDeviceModel>();

            // Called last, after all the setter calls above.
            this.SetUnchanged();
        }
        #endregion

        #region properties
        public bool IsEnabled
        {
            get => this._isEnabled;
            set => this.Set(ref this._isEnabled, value);
        }

        public int NotificationSettingI3D
        {
            get => this._notificationSettingI3D;
            set => Set(ref this._notificationSettingI3D, value);
        }

        public string Title
        {
            get => this._title;
            set => Set(ref this._title, value);
        }

        public string Body
        {
            get => this._body;
            set => Set(ref this._body, value);
        }
        
        public bool SendOnError
        {
            get => this._sendOnError;
            set => Set(ref this._sendOnError, value);
        }

        public bool SendOnWarning
        {
            get => this._sendOnWarning;
            set => Set(ref this._sendOnWarning, value);
        }

        public bool SendOnSuccess
        {
            get => this._sendOnSuccess;
            set => Set(ref this._sendOnSuccess, value);
        }

        public bool Adviser1
        {
            get => this._adviser1;
            set => Set(ref this._adviser1, value);
        }

        public bool Adviser2
        {
            get => this._adviser2;
            set => Set(ref this._adviser2, value);
        }

        public bool Adviser3
        {
            get => this._adviser3;
            set => Set(ref this._adviser3, value);
        }
        public bool Adviser4
        {
            get => this._adviser4;
            set => Set(ref this._adviser4, value);
        }

        public bool Adviser5
        {
            get => this._adviser5;
            set => Set(ref this._adviser5, value);
        }

        public bool Adviser6
        {
            get => this._adviser6;
            set => Set(ref this._adviser6, value);
        }

        public ObservableCollection<MonCheckNotificationMobileDeviceModel> AssignedMobileDevices
        {
            get => this._assignedMobileDevices;
            set => Set(ref this._assignedMobileDevices, value);
        }

        public MonCheckNotificationMobileDeviceModel SelectedMobileDevice
        {
            get => this._selectedMobileDevice;
            set => Set(ref this._selectedMobileDevice, value);
        }
        #endregion

        #region methods

        /// <summary>
        /// Shows a fixed 400 by 250, non-resizable dialog and appends the devices picked in it. The
        /// dialog view model is resolved from IoC, and Initialize is awaited before the dialog is
        /// shown.
        /// </summary>
        public async Task AddMobileRecipient()
        {
            var settings = WindowSettings
                .WithSize(400, 250, 400, 250)
                .MaxSize(400, 250)
                .NoResize();

            var viewModel = IoC.Get<AddNewMobileRecipientViewModel>();
            await viewModel.Initialize();
            // The nullable result is compared with true, so both a false result and a null result
            // (closed without an answer) return without changing the list.
            if (await IoC.Get<IWindowManager>().ShowDialogAsync(viewModel, null, settings) != true) return;

            // Cast requires every selected item to be a MonCheckNotificationMobileDeviceModel,
            // otherwise enumeration throws InvalidCastException. New devices go to the end of the
            // list, not into name order.
            this.AssignedMobileDevices.AddRange(viewModel.SelectedDevices.Cast<MonCheckNotificationMobileDeviceModel>());
        }

        /// <summary>
        /// ObservableCollection.Remove returns false and changes nothing when the selection is null
        /// or not in the list.
        /// </summary>
        public void DeleteMobileRecipient()
        {
            this.AssignedMobileDevices.Remove(SelectedMobileDevice);
        }

        #endregion

        #region constructor
        /// <summary>
        /// Builds the model from a stored DTO, and a setting built this way always starts enabled.
        /// The device list is rebuilt by looking up each assigned device's token in tokens, then
        /// the token's user in appUsers, then that user's employee in employees.
        /// </summary>
        public NotificationMobilePushSettingModel(MonCheckNotificationMobilePushSettingDTO dto,
            List<MonCheckNotificationMobilePushSettingAssignedDeviceDTO> assignedDevices,
            List<ZenvirixMobilePhonePushNotificationTokenDTO> tokens,
            List<EmployeePreviewDTO> employees, List<AppUserDTO> appUsers)
        {
            this.IsEnabled = true;
            this.I3D = dto.I3D;
            this.NotificationSettingI3D = dto.NotificationSettingI3D;
            this.Title = dto.Title;
            this.Body = dto.Body;
            this.SendOnError = dto.SendOnError;
            this.SendOnWarning = dto.SendOnWarning;
            this.SendOnSuccess = dto.SendOnSuccess;
            this.Adviser1 = dto.Adviser1;
            this.Adviser2 = dto.Adviser2;
            this.Adviser3 = dto.Adviser3;
            this.Adviser4 = dto.Adviser4;
            this.Adviser5 = dto.Adviser5;
            this.Adviser6 = dto.Adviser6;
            this.AssignedMobileDevices = new ObservableCollection<MonCheckNotificationMobileDeviceModel>();
            // EmptyIfNull turns a null device list into no devices. The tokens, appUsers and
            // employees lists are used without such a guard.
            foreach (var mobileDevice in assignedDevices.EmptyIfNull())
            {
                // A device whose MobilePhonePushTokenI3D matches no token is skipped entirely. For
                // example, a device pointing at token 7 when no token has I3D 7 does not appear.
                var token = tokens.FirstOrDefault(x => x.I3D == mobileDevice.MobilePhonePushTokenI3D);
                if (token != null)
                {
                    var user = appUsers.FirstOrDefault(x => x.I3D == token.UserI3D);
                    // The user may be null here, and the null-conditional keeps the employee
                    // lookup from throwing. The device model is then created with whatever user
                    // and employee were found.
                    var employee = employees.FirstOrDefault(x => x.I3D == user?.EmployeeI3D);
                    // Inserts each device in order of DisplayName, so the loaded list is sorted by
                    // name.
                    this.AssignedMobileDevices.AddSorted(
                        new MonCheckNotificationMobileDeviceModel(token, employee, user),
                        x => x.DisplayName);
                }
            }

            
            // Runs after the device list is filled, so loading devices counts as part of
            // construction.
            this.SetUnchanged();
        }
        #endregion
        
        #region methods
        /// <summary>
        /// Copies only the scalar fields; devices travel as separate DTOs.
        /// </summary>
        public MonCheckNotificationMobilePushSettingDTO ToDto()
        {
            return new MonCheckNotificationMobilePushSettingDTO
            {
                I3D = this.I3D,
                NotificationSettingI3D = this.NotificationSettingI3D,
                Title = this.Title,
                Body = this.Body,
                SendOnError = this.SendOnError,
                SendOnWarning = this.SendOnWarning,
                SendOnSuccess = this.SendOnSuccess,
                Adviser1 = this.Adviser1,
                Adviser2 = this.Adviser2,
                Adviser3 = this.Adviser3,
                Adviser4 = this.Adviser4,
                Adviser5 = this.Adviser5,
                Adviser6 = this.Adviser6
            };
        }
        #endregion
    }
}
