/*
 * Holds the editable mobile push settings of one notification setting for a Caliburn.Micro view: a
 * DTO is copied into bindable properties, edited through bindings, and copied back with ToDto.
 * Each setter goes through Set, which assigns and raises a change notification only when the new
 * value differs from the current one. IsEnabled lives only in the model, since neither the DTO
 * constructor nor ToDto exchanges it with the DTO.
 */
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.Notification;
using Caliburn.Micro;

namespace DocuBoard.WPF.Views.Monitoring.Settings.NotificationSettings.Models
{
    public class MonCheckNotificationMobilePushSettingModel : PropertyChangedBase
    {
        #region PROPERTIES
        /// <summary>
        /// Links this push setting to its parent notification setting and is carried unchanged
        /// between DTO and model.
        /// </summary>
        private int _notificationSettingI3D;
        public int NotificationSettingI3D
        {
            get { return _notificationSettingI3D; }
            set { Set(ref _notificationSettingI3D, value); }
        }

        private string _title;
        public string Title
        {
            get { return _title; }
            set { Set(ref _title, value); }
        }

        private string _body;
        public string Body
        {
            get { return _body; }
            set { Set(ref _body, value); }
        }

        private bool _sendOnError;
        public bool SendOnError
        {
            get { return _sendOnError; }
            set { Set(ref _sendOnError, value); }
        }

        private bool _sendOnWarning;
        public bool SendOnWarning
        {
            get { return _sendOnWarning; }
            set { Set(ref _sendOnWarning, value); }
        }

        private bool _sendOnSuccess;
        public bool SendOnSuccess
        {
            get { return _sendOnSuccess; }
            set { Set(ref _sendOnSuccess, value); }
        }

        /// <summary>
        /// Set to true whenever the model is built from a DTO and left false by the parameterless
        /// constructor; ToDto does not carry it, so the DTO cannot record it.
        /// </summary>
        private bool _isEnabled;
        public bool IsEnabled
        {
            get { return _isEnabled; }
            set { Set(ref _isEnabled, value); }
        }

        /// <summary>
        /// The push setting's own key, copied in both directions.
        /// </summary>
        private int _i3d;
        public int I3D
        {
            get { return _i3d; }
            set { Set(ref _i3d, value); }
        }

        /// <summary>
        /// The six AdviserN flags are copied one to one between DTO and model, and nothing here
        /// gives them any meaning beyond that.
        /// </summary>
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
        #endregion PROPERTIES

        #region CONSTRUCTORS
        /// <summary>
        /// Leaves every flag false, including IsEnabled, and Title and Body null, so a fresh model
        /// counts as not enabled.
        /// </summary>
        public MonCheckNotificationMobilePushSettingModel()
        {

        }

        /// <summary>
        /// Builds the model from a stored setting, and a null dto throws on the first property
        /// read. IsEnabled is set to true for any model built this way, before the DTO values are
        /// copied.
        /// </summary>
        public MonCheckNotificationMobilePushSettingModel(MonCheckNotificationMobilePushSettingDTO dto)
        {
            IsEnabled = true;
            I3D = dto.I3D;
            NotificationSettingI3D = dto.NotificationSettingI3D;
            Title = dto.Title;
            Body = dto.Body;
            SendOnError = dto.SendOnError;
            SendOnWarning = dto.SendOnWarning;
            SendOnSuccess = dto.SendOnSuccess;
            Adviser1 = dto.Adviser1;
            Adviser2 = dto.Adviser2;
            Adviser3 = dto.Adviser3;
            Adviser4 = dto.Adviser4;
            Adviser5 = dto.Adviser5;
            Adviser6 = dto.Adviser6;
        }
        #endregion CONSTRUCTORS

        #region METHODS
        /// <summary>
        /// Produces a new DTO from the current values, field for field, so later edits to the model
        /// do not change the returned object; IsEnabled is left out.
        /// </summary>
        public MonCheckNotificationMobilePushSettingDTO ToDto()
        {
            return new MonCheckNotificationMobilePushSettingDTO
            {
                I3D = I3D,
                NotificationSettingI3D = NotificationSettingI3D,
                Title = Title,
                Body = Body,
                SendOnError = SendOnError,
                SendOnWarning = SendOnWarning,
                SendOnSuccess = SendOnSuccess,
                Adviser1 = Adviser1,
                Adviser2 = Adviser2,
                Adviser3 = Adviser3,
                Adviser4 = Adviser4,
                Adviser5 = Adviser5,
                Adviser6 = Adviser6
            };
        }
        #endregion METHODS
    }
}
