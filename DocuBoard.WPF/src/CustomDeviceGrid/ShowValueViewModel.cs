/*
 * Caliburn.Micro screen that shows one string value under a localized password title. The Close
 * command and the public CloseCommand method both close the screen with a result of true.
 */
using Caliburn.Micro;
using DocuBoard.WPF.Resources;
using DevExpress.Mvvm;
using System.Windows.Input;

namespace DocuBoard.WPF.Views.CustomDeviceGrid
{
    public class ShowValueViewModel : Screen
    {
        private string _value;

        public string Value
        {
            get { return _value; }
            // Caliburn's Set stores the value and raises a change notification only when it
            // differs from the current one.
            set { Set(ref _value, value); }
        }

        public ICommand Close { get; }

        public ShowValueViewModel()
        {
            DisplayName = LocalizedStrings.MonHyperVCheckEditView_Passwort;
            // Wraps CloseCommand so XAML can bind to a command as well as to the method.
            Close = new DevExpress.Mvvm.DelegateCommand(CloseCommand);
        }

        public void Initialize(string value)
        {
            // Goes through the property setter, so a bound view refreshes to show the new value.
            Value = value;
        }

        public void CloseCommand()
        {
            TryCloseAsync(true);
        }
    }
}
