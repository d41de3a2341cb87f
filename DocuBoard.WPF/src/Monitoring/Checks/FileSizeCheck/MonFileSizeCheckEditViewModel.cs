using System.Windows.Input;
using DevExpress.Mvvm;
using Bradefen.Interfaces.RMMMonitoring;
using DocuBoard.WPF.Views.Monitoring.Checks.Entities.General;
using DocuBoard.WPF.Views.Monitoring.Checks.Entities.Systems;
using RMM.Checks.Shared.Entities.FileSizeCheck;
using Newtonsoft.Json;
using Bradefen.Core;

namespace DocuBoard.WPF.Views.Monitoring.Checks.FileSizeCheck
{
    /// <summary>
    /// Edit screen for the file or folder size check. It has no self-healing and takes its path
    /// from a picker dialog.
    /// </summary>
    public class MonFileSizeCheckEditViewModel : MonCheckEditBaseViewModel
    {
        #region Felder

        private MonFileSizeCheckInput _checkInput;

        #endregion Felder

        #region Initialisierungen

        public MonFileSizeCheckEditViewModel()
        {
            SelectPathCommand = new DelegateCommand(SelectPath);
        }

        #endregion Initialisierungen

        #region Properties
        /// <summary>
        /// Command für die Auswahl der Datei bzw. des Ordners
        /// </summary>
        public ICommand SelectPathCommand { get; }

        /// <summary>
        /// Der Check
        /// </summary>
        public MonFileSizeCheckInput CheckInput
        {
            get => _checkInput;
            set => Set(ref _checkInput, value);
        }

        /// <summary>
        /// Name des Checks
        /// </summary>
        protected override string CheckName => Resources.LocalizedStrings.MonFileSizeCheckEditViewModel_DateigrößenCheck;

        /// <summary>
        /// Der eigentliche Check
        /// </summary>
        protected override MonCheckInputBase MonCheckInput => CheckInput;

        protected override MonSelfHealingInputBase MonSelfHealInput => null;
        #endregion Properties

        #region Methoden

        /// <summary>
        /// Die Daten für den Check werden geladen falls dieser noch nicht existiert
        /// </summary>
        protected override void OnInitCreate()
        {
            Check = new MonCheck(MonCheckType.FileSizeCheck, MonCheckInterval.EveryFourHours);
            CheckInput = new MonFileSizeCheckInput();
        }

        /// <summary>
        /// Die Daten für den Check werden geladen falls dieser schon existiert
        /// </summary>
        public override void OnInitEdit()
        {
            CheckInput = new MonFileSizeCheckInput();
            CheckInput.FromRmmEntity(JsonConvert.DeserializeObject<FileSizeCheckInput>(Check.CheckInput));
        }

        /// <summary>
        /// Prüft, ob alle erforderlichen Werte gesetzt sind um Änderungen speichern zu können
        /// </summary>
        /// <returns></returns>
        protected override bool CanSave()
        {
            if (string.IsNullOrWhiteSpace(CheckInput.Path))
            {
                WarningText = Resources.LocalizedStrings.MonFileSizeCheckEditViewModel_CanSave_DerPfadMussAngegebenWerden;
                return false;
            }

            // Both limits are turned into bytes before comparing, so they may use different units.
            // Warning must be strictly below error, so 1 GB against 1024 MB is refused when ToByte
            // uses a factor of 1024.
            if (MonFileSizeCheckInput.ToByte(CheckInput.WarningValue, CheckInput.WarningUnit) >=
                MonFileSizeCheckInput.ToByte(CheckInput.ErrorValue, CheckInput.ErrorUnit))
            {
                WarningText = Resources.LocalizedStrings
                    .MonFileSizeCheckEditViewModel_CanSave_DerWertFürWarnungMussUnterDemFürFehlerLiegen;
                return false;
            }

            WarningText = string.Empty;
            return true;
        }

        /// <summary>
        /// Öffnet einen Öffnen-Dialog, falls das Datei Check ist. Ansonsten einen Ordner-Auswahl-Dialog. Füllt das Textfeld nach Auswahl.
        /// </summary>
        private void SelectPath()
        {
            // The check mode decides the picker type, so the mode should be set before the path is
            // chosen. Changing the mode afterwards does not clear an earlier path.
            var dialog = new Microsoft.WindowsAPICodePack.Dialogs.CommonOpenFileDialog
            {
                Multiselect = false,
                IsFolderPicker = CheckInput.CheckMode == FileSizeCheckMode.Folder
            };

            // Cancelling the dialog leaves the current path as it is.
            if (dialog.ShowDialog() ==
                Microsoft.WindowsAPICodePack.Dialogs.CommonFileDialogResult.Ok)
            {
                CheckInput.Path = dialog.FileName;
            }
        }

        #endregion Methoden
    }
}
