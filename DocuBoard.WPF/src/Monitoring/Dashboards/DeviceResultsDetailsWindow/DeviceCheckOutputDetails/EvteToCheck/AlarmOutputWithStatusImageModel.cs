/*
 * Wraps one alarm output with a status icon picked from its overall status text, for the alarm
 * list in the check details. The constructor stores the alarm and picks the icon once. Set raises
 * change notification only when AlarmOutput gets a new value, while the Image setter freezes the
 * icon when it can and always notifies.
 */
using Caliburn.Micro;
using DocuBoard.WPF.Resources;
using RMM.Checks.Shared.Entities.EvteToCheck;
using System;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace DocuBoard.WPF.Views.Monitoring.Dashboards.DeviceResultsDetailsWindow.DeviceCheckOutputDetails.EvteToCheck
{
    public class AlarmOutputWithStatusImageModel : PropertyChangedBase
    {
        private ImageSource _image;
        private EvteToAlarmOutput _alarmOutput;

        /// <summary>
        /// Both alarm and its OverallStatus must be non-null, because the status is read with
        /// StartsWith.
        /// </summary>
        public AlarmOutputWithStatusImageModel(EvteToAlarmOutput alarm)
        {
            AlarmOutput = alarm;

            Image = AlarmStatusToImage(alarm.OverallStatus);
        }

        /// <summary>
        /// Matches by prefix and ignores case, so "Red" gives the error icon and "YELLOW" the
        /// warning icon. Any other text gives the OK icon.
        /// </summary>
        private ImageSource AlarmStatusToImage(string alarmOverallStatus)
        {
            if(alarmOverallStatus.StartsWith("red", StringComparison.InvariantCultureIgnoreCase))
            {
                return new BitmapImage(ResourceLinks.MonCheckError);
            }

            if(alarmOverallStatus.StartsWith("yellow", StringComparison.InvariantCultureIgnoreCase))
            {
                return new BitmapImage(ResourceLinks.MonCheckWarning);
            }

            return new BitmapImage(ResourceLinks.MonCheckOk);
        }

        public EvteToAlarmOutput AlarmOutput
        {
            get { return _alarmOutput; }
            set
            {
                Set(ref _alarmOutput, value, "AlarmOutput");
            }
        }

        public ImageSource Image
        {
            get { return _image; }
            set
            {
                _image = value;
                if (_image?.CanFreeze ?? false)
                {
                    _image?.Freeze();
                }
                NotifyOfPropertyChange("Image");
            }
        }
    }
}
