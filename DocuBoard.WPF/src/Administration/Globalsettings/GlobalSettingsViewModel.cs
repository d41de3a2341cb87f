/*
 * Empty Caliburn.Micro screen for global settings, defining no state or behaviour.
 */
namespace DocuBoard.WPF.Views.Administration.Globalsettings
{
    using Caliburn.Micro;

    public class GlobalSettingsViewModel : Screen
    {
        #region Constructors

        public GlobalSettingsViewModel()
        { }

        #endregion
    }
}
