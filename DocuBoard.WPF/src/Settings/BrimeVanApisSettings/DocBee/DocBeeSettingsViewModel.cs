/*
 * Screen view model with no state or behaviour beyond its Caliburn.Micro Screen base.
 */
using Caliburn.Micro;

namespace DocuBoard.WPF.Views.Settings.BrimeVanApisSettings.DocBee
{
    public class DocBeeSettingsViewModel : Screen
    {
        public DocBeeSettingsViewModel()
        {
        }

    }
}
