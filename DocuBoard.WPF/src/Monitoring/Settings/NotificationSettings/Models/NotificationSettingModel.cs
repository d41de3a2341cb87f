/*
 * Represents one notification setting template: a name, a default flag, a notification type, one
 * sub-model each for helpdesk, e-mail and mobile push delivery, and an optional default customer
 * assignment. The first constructor builds a new template with empty sub-models. The second
 * rebuilds a stored template: SetModels first creates empty sub-models, then each channel whose
 * DTO is present is replaced by a loaded model. Employees are filtered per channel before being
 * handed down. ToDto writes only the template's own fields, not the sub-models.
 */
using System.Collections.Generic;
using System.Linq;
using Bradefen.Data.WebServices.Administration.Employees;
using Bradefen.Interfaces.Monitoring.Notifications;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.Notification;
using DocuBoard.WPF.Utilities;
using TaldaLia.Bradefen.WebServices.Entities.RiverDivo;
using Bradefen.Data.WebServices.Administration;


namespace DocuBoard.WPF.Views.Monitoring.Settings.NotificationSettings.Models
{
    public class NotificationSettingModel : RiverModel
    {
        #region fields
        private string _name;
        private bool _isDefault;
        private NotificationType _notificationType;
        private NotificationHelpdeskSettingModel _helpdeskSetting;
        private NotificationEmailSettingModel _emailSetting;
        private NotificationMobilePushSettingModel _mobilePushSetting;
        private NotificationSettingDefaultCustomerAssignmentModel _defaultAssignment;
        #endregion


        #region constructor
        /// <summary>
        /// A new template defaults to an empty name, not default, and type Server. Its helpdesk
        /// model is built only from the lookup lists.
        /// </summary>
        public NotificationSettingModel(
          List<BradefenConnectionHelpdeskTypeDTO> helpdeskTypes,
          List<BradefenConnectionHelpdeskCategoryDTO> helpdeskCategories,
          List<BradefenConnectionHelpdeskPrioritiesDTO> helpdeskPriorities,
          List<BradefenConnectionHelpdeskStatusDTO> helpdeskStates,
          string name = "",
          bool isDefault = false)
        {
            this.Name = name;
            this.IsDefault = isDefault;
            this.NotificationType = NotificationType.Server;

            // Fills all three sub-models before SetUnchanged, so none of them is null afterwards.
            SetModels(helpdeskTypes, helpdeskCategories, helpdeskPriorities, helpdeskStates);

            this.SetUnchanged();
        }

        /// <summary>
        /// Rebuilds a stored template. A null channel DTO means that channel keeps the empty model
        /// made by SetModels.
        /// </summary>
        public NotificationSettingModel(
            MonCheckNotificationSettingDTO dto,
            MonCheckNotificationHelpdeskSettingDTO helpdeskSettingDto,
            MonCheckNotificationEmailSettingDTO mailSettingDto,
            MonCheckNotificationMobilePushSettingDTO mobileSettingDto,
            List<MonCheckNotificationHelpdeskEmployeeAssignmentDTO> helpdeskEmployees,
            List<MonCheckNotificationEmailRecipientDTO> mailRecipients,
            List<MonCheckNotificationMobilePushSettingAssignedDeviceDTO> assignedDevices,
            List<ZenvirixMobilePhonePushNotificationTokenDTO> tokens,
            List<EmployeePreviewDTO> employees,
            List<AppUserDTO> appUsers,
            List<BradefenConnectionHelpdeskTypeDTO> helpdeskTypes,
            List<BradefenConnectionHelpdeskCategoryDTO> helpdeskCategories,
            List<BradefenConnectionHelpdeskPrioritiesDTO> helpdeskPriorities,
            List<BradefenConnectionHelpdeskStatusDTO> helpdeskStates)
        {
            this.I3D = dto.I3D;
            this.Name = dto.Name;
            this.IsDefault = dto.IsDefault;
            this.NotificationType = dto.NotificationType;
            // Run first so that a channel with no stored DTO still ends up with an empty model
            // rather than null.
            SetModels(helpdeskTypes, helpdeskCategories, helpdeskPriorities, helpdeskStates);

            if (helpdeskSettingDto != null)
            {
                // Passes on only employees whose I3D appears among the helpdesk assignments. For
                // example, assignments for employees 3 and 5 out of employees 1, 3 and 5 pass on 3
                // and 5.
                HelpdeskSetting = new NotificationHelpdeskSettingModel(helpdeskSettingDto,
                    helpdeskEmployees, employees.Where(x => helpdeskEmployees.Select(f => f.EmployeeI3D)
                        .Contains(x.I3D)).ToList(), helpdeskTypes, helpdeskCategories, helpdeskPriorities,
                    helpdeskStates);
            }

            if (mailSettingDto != null)
            {
                // The same filtering as for helpdesk, here keyed on the mail recipients'
                // EmployeeI3D.
                EmailSetting = new NotificationEmailSettingModel(mailSettingDto, mailRecipients, employees.Where(x => mailRecipients.Select(f => f.EmployeeI3D)
                    .Contains(x.I3D)).ToList());
            }
            
            if (mobileSettingDto != null)
            {
                // Receives the unfiltered employee list, because the mobile model finds employees
                // itself through tokens and app users.
                MobilePushSetting = new NotificationMobilePushSettingModel(mobileSettingDto, assignedDevices, tokens, employees, appUsers);
            }

            // Called after every sub-model is in place, including the loaded ones.
            this.SetUnchanged();
        }

        /// <summary>
        /// Unconditionally replaces all three sub-models with fresh ones. Helpdesk gets the lookup
        /// lists, while e-mail and mobile push use their parameterless constructors.
        /// </summary>
        private void SetModels(
          List<BradefenConnectionHelpdeskTypeDTO> helpdeskTypes,
          List<BradefenConnectionHelpdeskCategoryDTO> helpdeskCategories,
          List<BradefenConnectionHelpdeskPrioritiesDTO> helpdeskPriorities,
          List<BradefenConnectionHelpdeskStatusDTO> helpdeskStates)
        {
            HelpdeskSetting = new NotificationHelpdeskSettingModel(helpdeskTypes, helpdeskCategories,
                helpdeskPriorities, helpdeskStates);
            EmailSetting = new NotificationEmailSettingModel();
            MobilePushSetting = new NotificationMobilePushSettingModel();
        }
        #endregion


        #region properties
        public string Name
        {
            get => this._name;
            set => this.Set(ref this._name, value);
        }

        public bool IsDefault
        {
            get => this._isDefault;
            set => this.Set(ref this._isDefault, value);
        }

        public NotificationType NotificationType
        {
            get => this._notificationType;
            set => this.Set(ref this._notificationType, value);
        }

        public NotificationHelpdeskSettingModel HelpdeskSetting
        {
            get => this._helpdeskSetting;
            set => this.Set(ref this._helpdeskSetting, value);
        }

        public NotificationEmailSettingModel EmailSetting
        {
            get => this._emailSetting;
            set => this.Set(ref this._emailSetting, value);
        }

        public NotificationMobilePushSettingModel MobilePushSetting
        {
            get => this._mobilePushSetting;
            set => this.Set(ref this._mobilePushSetting, value);
        }

        /// <summary>
        /// The global assignment of this template; set when it becomes the default. It belongs to this template's I3D.
        /// </summary>
        public NotificationSettingDefaultCustomerAssignmentModel DefaultAssignment
        {
            get => this._defaultAssignment;
            // Before storing, the assignment is stamped with this template's current I3D. For
            // example, assigning a model that holds 0 to template 12 sets it to 12. A null value
            // is stored as is.
            set
            {
                if (value != null)
                    value.NotificationSettingI3D = this.I3D;
                this.Set(ref this._defaultAssignment, value);
            }
        }
        #endregion


        #region methods
        /// <summary>
        /// Carries only I3D, name, default flag and type; the channel settings are not included.
        /// </summary>
        public MonCheckNotificationSettingDTO ToDto()
        {
            return new MonCheckNotificationSettingDTO
            {
                I3D = this.I3D,
                Name = this.Name,
                IsDefault = this.IsDefault,
                NotificationType = this.NotificationType,
            };
        }
        #endregion
    }
}
