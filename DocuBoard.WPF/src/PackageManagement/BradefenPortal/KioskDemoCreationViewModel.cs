/*
 * Dialog view model for the software kiosk demo. CloseCommand closes the screen using the bool it
 * receives as the result, and NeverShowAgain is a plain property for the view to bind.
 */
using Caliburn.Micro;
using DevExpress.Mvvm;
using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Views.PackageManagement.BradefenPortal
{
    public sealed class KioskDemoCreationViewModel : Screen
    {
        public KioskDemoCreationViewModel()
        {
            DisplayName = LocalizedStrings.KioskDemoCreationViewModel_KioskDemoCreationViewModel_RMMAgentSoftwarekiosk;
            CloseCommand = new DelegateCommand<bool>(Close);
        }

        public ICommand<bool> CloseCommand { get; set; }
        public bool NeverShowAgain { get; set; }

        private void Close(bool result) => TryCloseAsync(result);
    }
}
