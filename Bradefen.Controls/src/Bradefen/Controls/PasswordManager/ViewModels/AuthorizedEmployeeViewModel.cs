using Bradefen.Data.WebServices.EmployeeArea;
using DevExpress.Mvvm;

namespace Bradefen.Controls.PasswordManager.ViewModels
{
    /// <summary>
    /// An employee with the guideline rights granted for the shown customer.
    /// </summary>
    public class AuthorizedEmployeeViewModel : BindableBase
    {
        private EmployeeDTO _employee;
        private bool _guidelineRightSealBreak;
        private bool _guidelineRightSealingAllowed;
        private bool _guidelineRightAccessDataEditable;
        private bool _guidelineRightAccessDataVisible;
        private bool _guidelineRightAccessDataDeletable;
        private bool _guidelineRightVPNAccessesEditable;

        public EmployeeDTO Employee
        {
            get => _employee;
            set => SetProperty(ref _employee, value, nameof(Employee));
        }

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
