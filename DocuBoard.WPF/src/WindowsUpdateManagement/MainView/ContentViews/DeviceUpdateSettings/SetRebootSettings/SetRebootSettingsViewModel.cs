/*
 * Dialog view model that collects a selected date and an InstantReboot flag. Both dates start at
 * tomorrow's midnight. The validate command closes the screen with true only if the selected date
 * is not before the current moment, and cancel closes it with false.
 */
using System;
using System.Windows;
using System.Windows.Input;
using Caliburn.Micro;
using DevExpress.Mvvm;
using DocuBoard.WPF.Resources;
using Zenvirix.MVVM.Util.Interfaces;

namespace DocuBoard.WPF.Views.WindowsUpdateManagement.MainView.ContentViews.DeviceUpdateSettings.SetRebootSettings
{
    public class SetRebootSettingsViewModel : Screen
    {
        private IWindowManager _windowManager;
        private DateTime _startDate;
        private DateTime _selectedDate;
        #region Commands

        public ICommand ValidateSettingsCommand { get; set; }
        public ICommand CancelSettingsCommand { get; set; }
        #endregion

        #region Proeprties
        public DateTime StartDate
        {
            get => _startDate;
            set => Set(ref _startDate, value);
        }

        private bool _instantReboot;
        public bool InstantReboot
        {
            get => _instantReboot;
            set => Set(ref _instantReboot, value);
        }
        #endregion

        public SetRebootSettingsViewModel(IWindowManager windowManager)
        {
            _windowManager = windowManager;
            DisplayName = LocalizedStrings.SetRebootSettingsViewModel_SetRebootSettingsViewModel_RestartOptionen;
            // DateTime.Today is midnight, so both dates default to tomorrow at 00:00, which passes
            // validation for the rest of today.
            SelectedDate = DateTime.Today.AddDays(1);
            StartDate = DateTime.Today.AddDays(1);
            InitiateCommands();
        }

        public DateTime SelectedDate
        {
            get => _selectedDate;
            set => Set(ref _selectedDate, value);
        }

        #region Command Methods

        private void InitiateCommands()
        {
            ValidateSettingsCommand = new DelegateCommand(ValidateSettings);
            CancelSettingsCommand = new DelegateCommand(CancelSettings);
        }

        private void ValidateSettings()
        {
            var now = DateTime.Now;
            // The comparison includes the clock time. At 10:00, a SelectedDate of today at 00:00
            // is earlier and shows the warning, while tomorrow at 00:00 passes.
            if (now > SelectedDate)
            {
                IoC.Get<IMessageManager>().Show(LocalizedStrings.SetRebootSettingsViewModel_ValidateSettings_DasAusgewählteDatumDarfNichtKleinerSeinAlsDasHeutigeDatum, LocalizedStrings.Warnung, MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }
            else
            {
                // A result of true tells the caller the settings were confirmed; InstantReboot is
                // not checked here.
                TryCloseAsync(true);
            }
        }

        private void CancelSettings()
        {
            // Closing with false marks the dialog as cancelled.
            TryCloseAsync(false);
        }
        #endregion
    }
}
