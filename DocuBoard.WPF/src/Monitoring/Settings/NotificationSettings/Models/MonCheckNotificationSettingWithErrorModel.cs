/*
 * Wraps one notification setting together with status images for a settings list: an error marker
 * and icons for helpdesk, mail, mobile and default state. Each image setter freezes the image when
 * it can be frozen, then raises a change notification for that property.
 */
using Caliburn.Micro;
using System.Windows.Media;

namespace DocuBoard.WPF.Views.Monitoring.Settings.NotificationSettings.Models
{
    public class MonCheckNotificationSettingWithErrorModel : PropertyChangedBase
    {
        #region PROPERTIES
        private MonCheckNotificationSettingModel _settings;
        public MonCheckNotificationSettingModel Settings
        {
            get { return _settings; }
            set { Set(ref _settings, value); }
        }

        /// <summary>
        /// All five image setters follow the same pattern: store, freeze if possible, notify.
        /// Freezing makes the image read-only and usable from threads other than the one that
        /// created it. Checking CanFreeze first avoids the exception Freeze throws for an image
        /// that cannot be frozen, and a null value skips the freeze but still notifies.
        /// </summary>
        private ImageSource _errorImage;
        public ImageSource ErrorImage
        {
            get { return _errorImage; }
            set
            {
                _errorImage = value;
                if (_errorImage?.CanFreeze ?? false)
                {
                    _errorImage?.Freeze();
                }

                // Called with no argument, the property name comes from the caller, here
                // ErrorImage. Unlike Set, this notifies even when the same image is assigned
                // again.
                NotifyOfPropertyChange();
            }
        }

        private ImageSource _helpdeskImage;
        public ImageSource HelpdeskImage
        {
            get { return _helpdeskImage; }
            set
            {
                _helpdeskImage = value;
                if (_helpdeskImage?.CanFreeze ?? false)
                {
                    _helpdeskImage?.Freeze();
                }

                NotifyOfPropertyChange();
            }
        }

        private ImageSource _mailImage;
        public ImageSource MailImage
        {
            get { return _mailImage; }
            set
            {
                _mailImage = value;
                if (_mailImage?.CanFreeze ?? false)
                {
                    _mailImage?.Freeze();
                }

                NotifyOfPropertyChange();
            }
        }

        private ImageSource _mobileImage;
        public ImageSource MobileImage
        {
            get { return _mobileImage; }
            set
            {
                _mobileImage = value;
                if (_mobileImage?.CanFreeze ?? false)
                {
                    _mobileImage?.Freeze();
                }

                NotifyOfPropertyChange();
            }
        }

        private ImageSource _isDefaultImage;
        public ImageSource IsDefaultImage
        {
            get { return _isDefaultImage; }
            set
            {
                _isDefaultImage = value;
                if (_isDefaultImage?.CanFreeze ?? false)
                {
                    _isDefaultImage?.Freeze();
                }

                NotifyOfPropertyChange();
            }
        }
        #endregion PROPERTIES

        #region CONSTRUCTORS
        public MonCheckNotificationSettingWithErrorModel()
        {
            // Settings starts as a new default setting, so bindings to Settings.Name or
            // Settings.NotificationType have a value before any real setting is assigned.
            Settings = new MonCheckNotificationSettingModel();
        }
        #endregion CONSTRUCTORS
    }
}
