using System;
using Bradefen.Interfaces.BL;
using DevExpress.Mvvm;

namespace Bradefen.Controls.Reports.ReportManagement.ViewModels.ReportEngine.UserInputArea
{
    /// <summary>
    /// Asks for one line of text. OK closes with the text once the validator accepts it; Cancel
    /// closes with no text.
    /// </summary>
    public class UserInputViewModel : BindableBase
    {
        private readonly IUserInputValidator _validator;

        public UserInputViewModel(IUserInputValidator validator)
        {
            _validator = validator;
            OkCommand = new DelegateCommand(Ok, CanOk);
            CancelCommand = new DelegateCommand(() => WindowShouldClose?.Invoke(this, new StringEventArgs(null)));
        }

        public event EventHandler<StringEventArgs> WindowShouldClose;

        public string Description
        {
            get { return GetProperty(() => Description); }
            set { SetProperty(() => Description, value); }
        }

        public string UserInput
        {
            get { return GetProperty(() => UserInput); }
            set { SetProperty(() => UserInput, value); }
        }

        public string OkButtonText
        {
            get { return GetProperty(() => OkButtonText); }
            set { SetProperty(() => OkButtonText, value); }
        }

        public string CancelButtonText
        {
            get { return GetProperty(() => CancelButtonText); }
            set { SetProperty(() => CancelButtonText, value); }
        }

        public DelegateCommand OkCommand { get; }

        public DelegateCommand CancelCommand { get; }

        /// <summary>
        /// Blank text is never accepted; other text only when the validator (if any) accepts it.
        /// </summary>
        public bool CanOk()
        {
            if (string.IsNullOrWhiteSpace(UserInput))
                return false;
            return _validator == null || _validator.IsValid(UserInput).Status == ResultStatus.Successfull;
        }

        private void Ok()
        {
            if (!CanOk())
                return;
            WindowShouldClose?.Invoke(this, new StringEventArgs(UserInput));
        }
    }
}
