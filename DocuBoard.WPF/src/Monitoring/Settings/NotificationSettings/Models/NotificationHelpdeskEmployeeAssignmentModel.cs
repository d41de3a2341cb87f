/*
 * Models one employee assigned to a helpdesk notification setting, with a display name supplied by
 * the caller, and converts it to and from its DTO. Both constructors end with SetUnchanged after
 * all values are set.
 */
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.Notification;

namespace DocuBoard.WPF.Views.Monitoring.Settings.NotificationSettings.Models
{
    public class NotificationHelpdeskEmployeeAssignmentModel : Utilities.RiverModel
    {
        #region PROPERTIES
        private int _notificationHelpdeskSettingI3D;
        public int NotificationHelpdeskSettingI3D
        {
            get { return _notificationHelpdeskSettingI3D; }
            set { Set(ref _notificationHelpdeskSettingI3D, value); }
        }

        private int _employeeI3D;
        public int EmployeeI3D
        {
            get { return _employeeI3D; }
            set { Set(ref _employeeI3D, value); }
        }

        /// <summary>
        /// Display name only; it is neither read from nor written to the DTO.
        /// </summary>
        private string _name;
        public string Name
        {
            get { return _name; }
            set { Set(ref _name, value); }
        }
        #endregion PROPERTIES

        #region CONSTRUCTORS
        /// <summary>
        /// Used for a new assignment, where no I3D is set here, only the setting link, the employee
        /// and the name.
        /// </summary>
        public NotificationHelpdeskEmployeeAssignmentModel(int notificationHelpdeskSettingI3D, int employeeI3D, string name)
        {
            NotificationHelpdeskSettingI3D = notificationHelpdeskSettingI3D;
            EmployeeI3D = employeeI3D;
            Name = name;

            SetUnchanged();
        }

        /// <summary>
        /// Loads a stored assignment, with the keys taken from the DTO and the name from the
        /// caller.
        /// </summary>
        public NotificationHelpdeskEmployeeAssignmentModel(MonCheckNotificationHelpdeskEmployeeAssignmentDTO dto, string name)
        {
            I3D = dto.I3D;
            NotificationHelpdeskSettingI3D = dto.NotificationHelpdeskSettingI3D;
            EmployeeI3D = dto.EmployeeI3D;
            Name = name;

            SetUnchanged();
        } 
        #endregion CONSTRUCTORS

        #region METHODS
        /// <summary>
        /// Returns only the three keys and drops Name.
        /// </summary>
        public MonCheckNotificationHelpdeskEmployeeAssignmentDTO ToDto()
        {
            return new MonCheckNotificationHelpdeskEmployeeAssignmentDTO
            {
                I3D = I3D,
                NotificationHelpdeskSettingI3D = NotificationHelpdeskSettingI3D,
                EmployeeI3D = EmployeeI3D
            };
        } 
        #endregion METHODS
    }
}
