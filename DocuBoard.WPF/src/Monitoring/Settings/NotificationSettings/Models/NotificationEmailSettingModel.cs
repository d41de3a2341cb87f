/*
 * Models the e-mail channel of a notification setting: subject, body, sender, which outcomes
 * trigger a mail, six adviser flags, and a name-sorted list of additional recipients. A stored
 * setting is loaded from its DTO together with recipient DTOs and employee previews. Recipients
 * are added through a dialog or deleted, and stored ones are deleted through the monitoring
 * service first. ToDto writes back only the setting fields, so recipients travel separately as
 * their own DTOs. Both constructors end with SetUnchanged after all values are set.
 */
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.Notification;
using Bradefen.Data.WebServices.Administration.Employees;
using DocuBoard.WPF.Views.Monitoring.Settings.NotificationSettings.ContentViews.SettingsConfiguration.Dialogs;
using Zenvirix.MVVM.Util.Implementations.Manager;
using Zenvirix.MVVM.Util.Util.Extensions;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;

namespace DocuBoard.WPF.Views.Monitoring.Settings.NotificationSettings.Models
{
    public class NotificationEmailSettingModel : Utilities.RiverModel
    {
        #region PROPERTIES
        /// <summary>
        /// Enabled only when the model is built from a DTO; the default constructor leaves it
        /// false, and ToDto does not carry it.
        /// </summary>
        private bool _isEnabled;
        public bool IsEnabled
        {
            get { return _isEnabled; }
            set { Set(ref _isEnabled, value); }
        }

        private int _notificationSettingI3D;
        public int NotificationSettingI3D
        {
            get { return _notificationSettingI3D; }
            set { Set(ref _notificationSettingI3D, value); }
        }

        private string _subject;
        public string Subject
        {
            get { return _subject; }
            set { Set(ref _subject, value); }
        }

        private string _body;
        public string Body
        {
            get { return _body; }
            set { Set(ref _body, value); }
        }

        private bool _sendOnSuccess;
        public bool SendOnSuccess
        {
            get { return _sendOnSuccess; }
            set { Set(ref _sendOnSuccess, value); }
        }

        private bool _sendOnWarning;
        public bool SendOnWarning
        {
            get { return _sendOnWarning; }
            set { Set(ref _sendOnWarning, value); }
        }

        private bool _sendOnError;
        public bool SendOnError
        {
            get { return _sendOnError; }
            set { Set(ref _sendOnError, value); }
        }

        /// <summary>
        /// Exposed as SendOnClose but mapped to the DTO's SendOnClosed in both directions.
        /// </summary>
        private bool _sendOnClose;
        public bool SendOnClose
        {
            get { return _sendOnClose; }
            set { Set(ref _sendOnClose, value); }
        }

        private bool _adviser1;
        public bool Adviser1
        {
            get { return _adviser1; }
            set { Set(ref _adviser1, value); }
        }

        private bool _adviser2;
        public bool Adviser2
        {
            get { return _adviser2; }
            set { Set(ref _adviser2, value); }
        }

        private bool _adviser3;
        public bool Adviser3
        {
            get { return _adviser3; }
            set { Set(ref _adviser3, value); }
        }

        private bool _adviser4;
        public bool Adviser4
        {
            get { return _adviser4; }
            set { Set(ref _adviser4, value); }
        }

        private bool _adviser5;
        public bool Adviser5
        {
            get { return _adviser5; }
            set { Set(ref _adviser5, value); }
        }

        private bool _adviser6;
        public bool Adviser6
        {
            get { return _adviser6; }
            set { Set(ref _adviser6, value); }
        }

        private string _mailFrom;
        public string MailFrom
        {
            get { return _mailFrom; }
            set { Set(ref _mailFrom, value); }
        }

        /// <summary>
        /// Kept ordered by each recipient's Name, because every insert made in this class goes
        /// through AddSorted.
        /// </summary>
        private ObservableCollection<NotificationEmailRecipientModel> _additionalMailRecipients;
        public ObservableCollection<NotificationEmailRecipientModel> AdditionalMailRecipients
        {
            get { return _additionalMailRecipients; }
            set { Set(ref _additionalMailRecipients, value); }
        }

        /// <summary>
        /// A plain auto-property without change notification; DeleteMailRecipient reads it and then
        /// clears it.
        /// </summary>
        public NotificationEmailRecipientModel SelectedMailRecipient { get; set; }
        #endregion PROPERTIES

        #region CONSTRUCTORS
        /// <summary>
        /// Defaults for a new e-mail setting: disabled, mails only on error, Adviser1 as the only
        /// adviser flag set, and an empty recipient list.
        /// </summary>
        public NotificationEmailSettingModel()
        {
            IsEnabled = false;
            SendOnSuccess = false;
            SendOnWarning = false;
            SendOnError = true;
            SendOnClose = false;
            Adviser1 = true;
            Adviser2 = false;
            Adviser3 = false;
            Adviser4 = false;
            Adviser5 = false;
            Adviser6 = false;
            AdditionalMailRecipients = new ObservableCollection<NotificationEmailRecipientModel>();

            SetUnchanged();
        }

        public NotificationEmailSettingModel(MonCheckNotificationEmailSettingDTO dto, List<MonCheckNotificationEmailRecipientDTO> mailRecipients, List<EmployeePreviewDTO> employees)
        {
            IsEnabled = true;
            I3D = dto.I3D;
            NotificationSettingI3D = dto.NotificationSettingI3D;
            Subject = dto.Subject;
            Body = dto.Body;
            // The DTO holds SendOnSuccess as a nullable value, and null becomes false.
            SendOnSuccess = dto.SendOnSuccess.GetValueOrDefault();
            SendOnWarning = dto.SendOnWarning;
            SendOnError = dto.SendOnError;
            SendOnClose = dto.SendOnClosed;
            Adviser1 = dto.Adviser1;
            Adviser2 = dto.Adviser2;
            Adviser3 = dto.Adviser3;
            Adviser4 = dto.Adviser4;
            Adviser5 = dto.Adviser5;
            Adviser6 = dto.Adviser6;
            MailFrom = dto.MailFrom;
            AdditionalMailRecipients = new ObservableCollection<NotificationEmailRecipientModel>();
            // For each recipient DTO, the code looks up the first employee whose I3D equals its
            // EmployeeI3D; with no match, the recipient keeps the names stored in its DTO. For
            // example, with recipients for EmployeeI3D 7 and 9 and an employee list holding only
            // 7, the first shows the employee's data and the second its own stored data.
            foreach (var mailRecipient in mailRecipients.EmptyIfNull<MonCheckNotificationEmailRecipientDTO>())
            {
                AdditionalMailRecipients.AddSorted(new NotificationEmailRecipientModel(mailRecipient, employees.EmptyIfNull().FirstOrDefault(x => x.I3D == mailRecipient.EmployeeI3D)), f => f.Name);
            }

            SetUnchanged();
        }
        #endregion CONSTRUCTORS

        #region METHODS
        /// <summary>
        /// Opens the add-recipient dialog in a fixed 400 by 250 window that cannot be resized, and
        /// adds a recipient only when the dialog returns true; false or null leaves the list
        /// untouched. employees must not be null, because ToList is called on it, and ToList gives
        /// the dialog its own copy of the list.
        /// </summary>
        public async Task AddMailRecipient(List<EmployeePreviewDTO> employees)
        {
            var settings = WindowSettings.WithSize(400, 250, 400, 250).MaxSize(400, 250).NoResize();

            var addNewMailRecipient = new AddNewMailRecipientViewModel();
            addNewMailRecipient.Initialize(employees.ToList());

            //Add new mail recipient dialog
            var dialogResult = await IoC.Get<IWindowManager>().ShowDialogAsync(addNewMailRecipient, settings: settings);
            if (!dialogResult.GetValueOrDefault())
                return;

            // A selected employee wins for every field; otherwise the names and address typed into
            // the dialog are used, and EmployeeI3D stays null.
            int? selectedEmployeeI3D = addNewMailRecipient.SelectedEmployee?.I3D;
            string mailAddress = addNewMailRecipient.SelectedEmployee != null ? addNewMailRecipient.SelectedEmployee.Email : addNewMailRecipient.MailAdress;
            string firstName = addNewMailRecipient.SelectedEmployee != null ? addNewMailRecipient.SelectedEmployee.FirstName : addNewMailRecipient.FirstName;
            string lastName = addNewMailRecipient.SelectedEmployee != null ? addNewMailRecipient.SelectedEmployee.LastName : addNewMailRecipient.LastName;
            string name = addNewMailRecipient.SelectedEmployee != null ? addNewMailRecipient.SelectedEmployee.FullName : addNewMailRecipient.LastName + ", " + addNewMailRecipient.FirstName;

            // The new recipient is tied to this setting's I3D and inserted in Name order; it is
            // not saved here.
            AdditionalMailRecipients.AddSorted(new NotificationEmailRecipientModel(I3D, selectedEmployeeI3D, mailAddress, firstName, lastName, name), f => f.Name);
        }

        /// <summary>
        /// Requires SelectedMailRecipient to be set, since its I3D is read without a null check. An
        /// I3D of 0 marks a recipient that was never stored, so it is only removed from the list.
        /// Otherwise the service deletes it first, and on an error result the method returns with
        /// the recipient still listed and still selected.
        /// </summary>
        public async Task DeleteMailRecipient()
        {
            if (SelectedMailRecipient.I3D != 0)
            {
                var dbDeleteResult = await IoC.Get<Contracts.Bradefen.Monitoring.IMonCheckNotificationSettingsService>().DeleteMonCheckNotificationEmailRecipients(new Bradefen.Interfaces.RMMMonitoring.Notification.MonCheckNotificationEmailRecipientFilter
                {
                    I3Ds = SelectedMailRecipient.I3D.ObjectToList()
                });
                if (dbDeleteResult.IsError)
                    return;
            }

            // Removal and clearing of the selection happen only after a successful delete or for
            // an unsaved entry.
            AdditionalMailRecipients.Remove(SelectedMailRecipient);
            SelectedMailRecipient = null;
        }

        /// <summary>
        /// Copies the setting fields into a new DTO; IsEnabled and AdditionalMailRecipients are not
        /// included.
        /// </summary>
        public MonCheckNotificationEmailSettingDTO ToDto()
        {
            return new MonCheckNotificationEmailSettingDTO
            {
                I3D = I3D,
                NotificationSettingI3D = NotificationSettingI3D,
                Subject = Subject,
                Body = Body,
                SendOnSuccess = SendOnSuccess,
                SendOnWarning = SendOnWarning,
                SendOnError = SendOnError,
                SendOnClosed = SendOnClose,
                Adviser1 = Adviser1,
                Adviser2 = Adviser2,
                Adviser3 = Adviser3,
                Adviser4 = Adviser4,
                Adviser5 = Adviser5,
                Adviser6 = Adviser6,
                MailFrom = MailFrom
            };
        }
        #endregion METHODS
    }
}
