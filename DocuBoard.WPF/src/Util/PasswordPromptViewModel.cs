/*
 * Asks the user for a password in a fixed-size modal dialog and returns both the dialog outcome
 * and the entered text. ShowDialog sets the title and window settings, then opens the dialog
 * through the window manager. The accept command closes it with a true result, and only while the
 * password is not blank.
 */
using DevExpress.Mvvm;
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Caliburn.Micro;
using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Views.Util
{
    public class PasswordPromptViewModel : Screen
    {
        private readonly IWindowManager _windowManager;
        private string _password;

        public PasswordPromptViewModel(IWindowManager windowManager)
        {
            _windowManager = windowManager;
            AcceptCommand = new DelegateCommand(Accept, () => !string.IsNullOrWhiteSpace(Password));
        }

        private void Accept()
        {
            // Closing with true makes the awaited ShowDialogAsync in ShowDialog yield true.
            TryCloseAsync(true);
        }

        public ICommand AcceptCommand { get; set; }

        public string Password
        {
            get => _password;
            set => Set(ref _password, value);
        }

        public async Task<(bool? Result, string Password)> ShowDialog(string displayText = "")
        {
            DisplayName = string.IsNullOrWhiteSpace(displayText) ? LocalizedStrings.PasswordPromptViewModel_ShowDialog_Passwort_eingeben : displayText;
            dynamic settings = new System.Dynamic.ExpandoObject();
            settings.ResizeMode = System.Windows.ResizeMode.NoResize;
            settings.MinWidth = 150;
            settings.MaxWidth = 500;
            settings.SizeToContent = System.Windows.SizeToContent.Manual;
            var result = await _windowManager.ShowDialogAsync(this, null, settings);
            // Password is returned whatever the result, so a cancelled dialog can still carry
            // typed text; check Result first.
            return ((bool?)result, Password);
        }
    }
}
