/*
 * Caliburn.Micro screen pairing one mail address with a selection flag; each setter ignores an
 * unchanged value and otherwise stores it and raises a change notification.
 */
using Caliburn.Micro;

namespace DocuBoard.WPF.Views.Monitoring.Dashboards.DeviceResultsDetailsWindow
{
    public class SelectMailFromCustomerModel : Screen
    {
        private string _mailAddress;
        private bool _isChecked;

        public string MailAddress
        {
            get
            {
                return _mailAddress;
            }
            set
            {
                // String equality is ordinal, so a change in letter case alone counts as a change
                // and notifies.
                if (value == _mailAddress)
                {
                    return;
                }
                _mailAddress = value;
                NotifyOfPropertyChange(() => MailAddress);
            }
        }

        public bool IsChecked
        {
            get
            {
                return _isChecked;
            }
            set
            {
                if (value == _isChecked)
                {
                    return;
                }
                _isChecked = value;
                NotifyOfPropertyChange(() => IsChecked);
            }
        }
    }
}
