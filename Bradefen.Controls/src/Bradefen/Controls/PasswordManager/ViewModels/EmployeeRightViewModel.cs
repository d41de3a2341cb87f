/*
 * Bindable row holding one customer's name and number plus six guideline-right flags. Each
 * property raises change notification through BindableBase.SetProperty, and only when its value
 * differs. EmployeeViewModel fills these rows from a rights response and uses CustomerNumber 0 for
 * the row that covers all customers.
 */
using Bradefen.Interfaces.PasswordManager;
using DevExpress.Mvvm;

namespace Bradefen.Controls.PasswordManager.ViewModels
{
    public class EmployeeRightViewModel : BindableBase
    {
        int _customerNumber;
        string _customerName;
        bool _guidelineRightSealBreak;
        bool _guidelineRightSealingAllowed;
        bool _guidelineRightAccessDataEditable;
        bool _guidelineRightAccessDataVisible;
        bool _guidelineRightAccessDataDeletable;
        bool _guidelineRightVPNAccessesEditable;

        /// <summary>
        /// Left at 0 for the all-customers row built by EmployeeViewModel; its filter keeps every
        /// row with 0 here, regardless of flags.
        /// </summary>
        public int CustomerNumber
        {
            get => _customerNumber;
            set => SetProperty(ref _customerNumber, value, nameof(CustomerNumber));
        }

        public string CustomerName
        {
            get => _customerName;
            set => SetProperty(ref _customerName, value, nameof(CustomerName));
        }

        /// <summary>
        /// Each flag is true when at least one of the customer's rights entries carries the
        /// matching PasswordManagerGuidelineRights bit. EmployeeViewModel may later widen it with
        /// the all-customers row's flags.
        /// </summary>
        public bool GuidelineRightSealBreak
        {
            get => _guidelineRightSealBreak;
            set => SetProperty(ref _guidelineRightSealBreak, value, nameof(GuidelineRightSealBreak));
        }

        public bool GuidelineRightSealingAllowed
        {
            get => _guidelineRightSealingAllowed;
            set => SetProperty(ref _guidelineRightSealingAllowed, value, nameof(GuidelineRightSealingAllowed));
        }

        public bool GuidelineRightAccessDataEditable
        {
            get => _guidelineRightAccessDataEditable;
            set => SetProperty(ref _guidelineRightAccessDataEditable, value, nameof(GuidelineRightAccessDataEditable));
        }

        public bool GuidelineRightAccessDataVisible
        {
            get => _guidelineRightAccessDataVisible;
            set => SetProperty(ref _guidelineRightAccessDataVisible, value, nameof(GuidelineRightAccessDataVisible));
        }

        public bool GuidelineRightAccessDataDeletable
        {
            get => _guidelineRightAccessDataDeletable;
            set => SetProperty(ref _guidelineRightAccessDataDeletable, value, nameof(GuidelineRightAccessDataDeletable));
        }

        public bool GuidelineRightVPNAccessesEditable
        {
            get => _guidelineRightVPNAccessesEditable;
            set => SetProperty(ref _guidelineRightVPNAccessesEditable, value, nameof(GuidelineRightVPNAccessesEditable));
        }
    }
}
