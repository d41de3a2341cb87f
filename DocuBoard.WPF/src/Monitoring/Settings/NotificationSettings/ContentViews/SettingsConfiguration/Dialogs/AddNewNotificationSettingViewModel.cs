/*
 * Dialog view model for creating a template with a name and a default flag. Apply is enabled only
 * for a non-blank Name. When IsDefault is set, ApplySettings first asks for confirmation through
 * the IMessageManager resolved from the IoC container, and it closes with true only on Yes.
 * Without the flag it closes with true at once, and Cancel closes with false.
 */
using Caliburn.Micro;
using DevExpress.Mvvm;
using DocuBoard.WPF.Resources;
using Zenvirix.MVVM.Util.Interfaces;
using System.Windows;
using System.Windows.Input;

namespace DocuBoard.WPF.Views.Monitoring.Settings.NotificationSettings.ContentViews.SettingsConfiguration.Dialogs
{
    public class AddNewNotificationSettingViewModel : Screen
    {
        #region fields

        private string _name;
        private bool _isDefault;

        #endregion fields

        #region properties

        public string Name
        {
            get => _name;
            set => Set(ref _name, value);
        }

        public bool IsDefault
        {
            get => _isDefault;
            set => Set(ref _isDefault, value);
        }

        #endregion properties

        #region commands

        public ICommand ApplySettingsCommand { get; private set; }
        public ICommand CancelSettingsCommand { get; private set; }

        #endregion commands

        #region constructor

        public AddNewNotificationSettingViewModel()
        {
            DisplayName = LocalizedStrings.AddNewNotificationSettingViewModel_AddNewNotificationSettingViewModel_VorlageHinzufügen;

            IsDefault = false;
            InitiaCommands();
        }

        #endregion constructor

        #region methods

        private void InitiaCommands()
        {
            ApplySettingsCommand = new DelegateCommand(ApplySettings, CanApply);
            CancelSettingsCommand = new DelegateCommand(CancelSettings);
        }

        /// <summary>
        /// Example: a Name of only spaces counts as blank and keeps Apply disabled.
        /// </summary>
        public bool CanApply()
        {
            return !string.IsNullOrWhiteSpace(Name);
        }

        public void ApplySettings()
        {
            if (IsDefault)
            {
                // Resolved from the container when Apply runs, so an IMessageManager must be
                // registered before this dialog is used.
                MessageBoxResult result = IoC.Get<IMessageManager>().Show(
                    string.Format(LocalizedStrings.AddNewNotificationSettingViewModel_ApplySettings_SieHabenDieseVorlageAlsStandardDefiniert0EsKannNurEineVorlageAlsStandardDefiniertWerden0MöchtenSieWirklichDieseVorlageAlsStandardDefinieren, System.Environment.NewLine),
                    LocalizedStrings.AddNewNotificationSettingViewModel_ApplySettings_Standardvorlage,
                    MessageBoxButton.YesNo, MessageBoxImage.Warning);

                // Any answer other than Yes returns without closing, so the dialog stays open and
                // Name and IsDefault keep their values.
                if (result == MessageBoxResult.Yes)
                    TryCloseAsync(true);
            }
            else
                TryCloseAsync(true);
        }

        public void CancelSettings()
        {
            TryCloseAsync(false);
        }

        #endregion methods
    }
}
