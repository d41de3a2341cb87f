using System;
using DevExpress.Mvvm;

namespace Bradefen.Controls.PasswordManager.Dialogs
{
    /// <summary>
    /// Makes passwords of the chosen length from the chosen character sets (PasswordGenerator); a
    /// new one is made on each Generate and once at the start.
    /// </summary>
    public class PasswordGeneratorViewModel : BindableBase
    {
        private bool _specialCharacters = true;
        private bool _numbers = true;
        private bool _lowerCaseCharacters = true;
        private bool _upperCaseCharacters = true;
        private int _passwordLength = 16;
        private string _password;
        private string _errorMessage;

        public PasswordGeneratorViewModel()
        {
            GenerateCommand = new DelegateCommand(Generate);
            Generate();
        }

        public bool SpecialCharacters { get => _specialCharacters; set => SetProperty(ref _specialCharacters, value, () => SpecialCharacters); }

        public bool Numbers { get => _numbers; set => SetProperty(ref _numbers, value, () => Numbers); }

        public bool LowerCaseCharacters { get => _lowerCaseCharacters; set => SetProperty(ref _lowerCaseCharacters, value, () => LowerCaseCharacters); }

        public bool UpperCaseCharacters { get => _upperCaseCharacters; set => SetProperty(ref _upperCaseCharacters, value, () => UpperCaseCharacters); }

        public int PasswordLength { get => _passwordLength; set => SetProperty(ref _passwordLength, value, () => PasswordLength); }

        public string Password { get => _password; private set => SetProperty(ref _password, value, () => Password); }

        /// <summary>
        /// Why no password could be made (no character set chosen, or a length below 1); null otherwise.
        /// </summary>
        public string ErrorMessage { get => _errorMessage; private set => SetProperty(ref _errorMessage, value, () => ErrorMessage); }

        public DelegateCommand GenerateCommand { get; }

        public void Generate()
        {
            try
            {
                Password = PasswordGenerator.Generate(SpecialCharacters, Numbers, LowerCaseCharacters, UpperCaseCharacters, PasswordLength);
                ErrorMessage = null;
            }
            catch (ArgumentException exception)
            {
                Password = null;
                ErrorMessage = exception.Message;
            }
        }
    }
}
