/*
 * A dialog screen used in two modes: entering an antivirus sensor name or entering an error
 * message to ignore. Callers call IsAntiVirView before showing it, which sets the prompt text and
 * window title. The typed text lands in SensorName, and callers read it only after the dialog
 * closes with a true result.
 */
using System.Windows;
using System.Windows.Input;
using Caliburn.Micro;
using DevExpress.Mvvm;
using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Views.Settings.Monitoring.AvSensorList
{
    public sealed class AddAvSensorNameViewModel : Screen
    {
        private bool _isAntivirServiceWindow = false;

        public AddAvSensorNameViewModel()
        {
            AddAvSensorCommand = new DelegateCommand(AddAvSensor);
        }

        public void IsAntiVirView(bool isAntivirServiceWindow)
        {
            IsAntivirServiceWindow = isAntivirServiceWindow;
            InfoText = isAntivirServiceWindow ? LocalizedStrings.AntivirusName : LocalizedStrings.Zu_ignorierende_Fehlermeldung;
            DisplayName = isAntivirServiceWindow ? LocalizedStrings.AntivirusSensorHinzufügen : LocalizedStrings.AddAvSensorNameViewModel_IsAntiVirView_Fehlermeldung_hinzufuegen;
        }

        private string _infoText;
        public string InfoText
        {
            get { return _infoText; }
            set { _ = Set(ref _infoText, value); }
        }
        private void AddAvSensor()
        {
            // Closing with true is the signal callers check before they read SensorName; the
            // result is discarded here because the close runs on its own.
            _ = TryCloseAsync(true);
        }

        public bool IsAntivirServiceWindow
        {
            get { return _isAntivirServiceWindow; }
            set
            {
                _ = Set(ref _isAntivirServiceWindow, value);
            }
        }

        /// <summary>
        /// Plain auto-property without change notification, so it is only filled from the view and
        /// read back by the caller.
        /// </summary>
        public string SensorName { get; set; }
        public ICommand AddAvSensorCommand { get; set; }
    }
}
