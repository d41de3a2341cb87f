/*
 * Represents one extra e-mail recipient of a notification e-mail setting, either linked to an
 * employee through EmployeeI3D or entered by hand, and converts it to and from its DTO. Both
 * constructors end with SetUnchanged from the RiverModel base, which runs only after all values
 * are in place.
 */
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.Notification;
using Bradefen.Data.WebServices.Administration.Employees;

namespace DocuBoard.WPF.Views.Monitoring.Settings.NotificationSettings.Models
{
    public class NotificationEmailRecipientModel : Utilities.RiverModel
    {
        #region PROPERTIES
        private int _notificationEmailSettingI3D;
        public int NotificationEmailSettingI3D
        {
            get { return _notificationEmailSettingI3D; }
            set { Set(ref _notificationEmailSettingI3D, value); }
        }

        private string _firstName;
        public string FirstName
        {
            get { return _firstName; }
            set { Set(ref _firstName, value); }
        }

        private string _lastName;
        public string LastName
        {
            get { return _lastName; }
            set { Set(ref _lastName, value); }
        }

        private string _mailAddress;
        public string MailAddress
        {
            get { return _mailAddress; }
            set { Set(ref _mailAddress, value); }
        }

        private int? _employeeI3D;
        public int? EmployeeI3D
        {
            get { return _employeeI3D; }
            set { Set(ref _employeeI3D, value); }
        }

        /// <summary>
        /// Display text built on each read. For example, LastName Doe and FirstName Ann give "Doe,
        /// Ann &lt;address&gt;", and a missing part leaves its slot empty. It has no backing field
        /// and raises no change notification of its own.
        /// </summary>
        public string Name
        {
            get { return $"{LastName}, {FirstName} <{MailAddress}>"; }
        }
        #endregion PROPERTIES

        #region CONSTRUCTORS
        /// <summary>
        /// The first argument is stored as NotificationEmailSettingI3D, and all values are taken as
        /// given, with no employee lookup.
        /// </summary>
        public NotificationEmailRecipientModel(int notificationHelpdeskSettingI3D, int? employeeI3D, string mailAddress, string firstName, string lastName, string name)
        {
            NotificationEmailSettingI3D = notificationHelpdeskSettingI3D;
            EmployeeI3D = employeeI3D;
            FirstName = firstName;
            LastName = lastName;
            MailAddress = mailAddress;

            SetUnchanged();
        }

        /// <summary>
        /// When an employee is passed, its first name, last name and e-mail replace those stored in
        /// the DTO, so the display follows current employee data; with null, the DTO's own values
        /// are used. I3D, the setting link and EmployeeI3D always come from the DTO.
        /// </summary>
        public NotificationEmailRecipientModel(MonCheckNotificationEmailRecipientDTO dto, EmployeePreviewDTO employee)
        {
            I3D = dto.I3D;
            NotificationEmailSettingI3D = dto.NotificationEmailSettingI3D;
            EmployeeI3D = dto.EmployeeI3D;
            if (employee != null)
            {
                FirstName = employee.FirstName;
                LastName = employee.LastName;
                MailAddress = employee.Email;
            }
            else
            {
                FirstName = dto.FirstName;
                LastName = dto.LastName;
                MailAddress = dto.MailAddress;
            }

            SetUnchanged();
        }
        #endregion CONSTRUCTORS

        #region METHODS
        /// <summary>
        /// Writes the names and address currently held back into the DTO; for an employee-linked
        /// recipient these are the employee's values. Name is not part of it.
        /// </summary>
        public MonCheckNotificationEmailRecipientDTO ToDto()
        {
            return new MonCheckNotificationEmailRecipientDTO
            {
                I3D = I3D,
                NotificationEmailSettingI3D = NotificationEmailSettingI3D,
                FirstName = FirstName,
                LastName = LastName,
                MailAddress = MailAddress,
                EmployeeI3D = EmployeeI3D
            };
        }
        #endregion METHODS
    }
}
