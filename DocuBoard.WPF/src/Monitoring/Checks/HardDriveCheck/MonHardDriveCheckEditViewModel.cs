/*
 * Backs the edit form for a hard drive monitoring check. It holds a MonHardDriveCheckInput, an
 * optional temp-file self-healing input, the drive names of the monitored device and a
 * user-managed list of excluded drives. Excluded drives are stored on CheckInput as one
 * comma-separated string. AddExcludedHardDrive and RemoveExcludedHardDrive rewrite that string,
 * and UpdateExcludedDrivesList then rebuilds the bindable ExcludedDrivesList from it. Extra
 * size-dependent limit rows remove themselves through their OnRemoved event, which is wired when a
 * row is added and again for rows loaded in OnInitEdit. CanSave checks the drive selection and the
 * order of the error and warning limits.
 */
using DevExpress.Mvvm;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Caliburn.Micro;
using Bradefen.Interfaces.RMMMonitoring;
using Bradefen.Interfaces.LogicalDevice;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Views.Monitoring.Checks.Entities.General;
using DocuBoard.WPF.Views.Monitoring.Checks.Entities.Systems;
using RMM.Checks.Shared.Entities.HardDriveCheck;
using Newtonsoft.Json;
using Bradefen.Core.Extensions;
using DocuBoard.Common.Helper;
using MonHardDriveCheckInput = DocuBoard.WPF.Views.Monitoring.Checks.Entities.Systems.MonHardDriveCheckInput;

namespace DocuBoard.WPF.Views.Monitoring.Checks.HardDriveCheck
{
    public class MonHardDriveCheckEditViewModel : MonCheckEditBaseViewModel
    {
        #region Felder

        /// <summary>
        /// Replaced wholesale by OnInitCreate and OnInitEdit; the command handlers and CanSave read
        /// it and assume it is set.
        /// </summary>
        private MonHardDriveCheckInput _checkInput;

        /// <summary>
        /// Names offered for selection, refilled by LoadHardDrives.
        /// </summary>
        private BindableCollection<string> _hardDrives;
        private MonHardDriveSelfHealingInput _selfHealInput;
        /// <summary>
        /// Reset to null after a successful add, so the selection starts empty again.
        /// </summary>
        private string _selectedDriveToExclude;
        private Visibility _excludedHardDriveListBoxVisibility;
        /// <summary>
        /// Display copy of CheckInput.ExcludedHardDriveLetters with one entry per drive; it is only
        /// rebuilt from that string and never written back.
        /// </summary>
        private ObservableCollection<string> _excludedDrivesList;

        #endregion Felder

        #region Initialisierungen

        public MonHardDriveCheckEditViewModel()
        {
            HardDrives = new BindableCollection<string>();
            ExcludedDrivesList = new ObservableCollection<string>();

            AddSpecialSettingCommand = new DelegateCommand(AddSpecialSetting);
            AddExcludedHardDriveCommand = new DelegateCommand(AddExcludedHardDrive);
            RemoveExcludedHardDriveCommand = new DelegateCommand<string>(RemoveExcludedHardDrive);
            // Starts hidden and is made visible once at least one excluded drive exists.
            ExcludedHardDriveListBoxVisibility = Visibility.Hidden;
        }

        #endregion Initialisierungen

        #region Properties

        /// <summary>
        /// Der Check
        /// </summary>
        public MonHardDriveCheckInput CheckInput
        {
            get => _checkInput;
            set => Set(ref _checkInput, value);
        }

        /// <summary>
        /// Der Eingabewert für den Selbstheilungscheck
        /// </summary>
        public MonHardDriveSelfHealingInput SelfHealInput
        {
            get => _selfHealInput;
            set => Set(ref _selfHealInput, value);
        }

        /// <summary>
        /// Name des Checks
        /// </summary>
        protected override string CheckName => Resources.LocalizedStrings.MonHardDriveCheckEditViewModel_FestplattenCheck;

        /// <summary>
        /// Alle verfügbaren Laufwerke von diesem System
        /// </summary>
        public BindableCollection<string> HardDrives
        {
            get => _hardDrives;
            set => Set(ref _hardDrives, value);
        }

        /// <summary>
        /// Selektiertes Laufwerk zum Ausschließen
        /// </summary>
        public string SelectedDriveToExclude
        {
            get => _selectedDriveToExclude;
            set => Set(ref _selectedDriveToExclude, value);
        }

        /// <summary>
        /// Sichtbarkeit der ListBox für ausgeschlossene Laufwerke
        /// </summary>
        public Visibility ExcludedHardDriveListBoxVisibility
        {
            get => _excludedHardDriveListBoxVisibility;
            set => Set(ref _excludedHardDriveListBoxVisibility, value);
        }

        /// <summary>
        /// Liste der ausgeschlossenen Laufwerke als ObservableCollection für Databinding
        /// </summary>
        public ObservableCollection<string> ExcludedDrivesList
        {
            get => _excludedDrivesList;
            set => Set(ref _excludedDrivesList, value);
        }

        /// <summary>
        /// Der eigentliche Check
        /// </summary>
        protected override MonCheckInputBase MonCheckInput => CheckInput;

        /// <summary>
        /// Self-healing is passed on only when temp-file deletion is enabled, otherwise null.
        /// Reading this requires SelfHealInput to be set, which both init methods do.
        /// </summary>
        protected override MonSelfHealingInputBase MonSelfHealInput => SelfHealInput.DeleteTempFiles ? SelfHealInput : null;

        public ICommand AddSpecialSettingCommand { get; set; }
        public ICommand AddExcludedHardDriveCommand { get; set; }
        public ICommand RemoveExcludedHardDriveCommand { get; set; }

        #endregion Properties

        #region Methoden

        /// <summary>
        /// Erstellt ein weiteres zusätzliches Limit für ein Laufwerk
        /// </summary>
        private void AddSpecialSetting()
        {
            // The collection is created lazily because it can still be null here.
            if (CheckInput.SizeDependentLimitConfigurations == null)
            {
                CheckInput.SizeDependentLimitConfigurations = new ObservableCollection<MonHardDriveMinSizeLimitConfigurations>();
            }

            var setting = new MonHardDriveMinSizeLimitConfigurations
            {
                ErrorLimit = new MonHardDriveLimitConfiguration(false),
                WarningLimit = new MonHardDriveLimitConfiguration(true)
            };

            // Lets the row's own remove action take it out of the collection through
            // RemoveSpecialSetting.
            setting.OnRemoved += RemoveSpecialSetting;

            CheckInput.SizeDependentLimitConfigurations.Add(setting);
        }

        /// <summary>
        /// Entfernt ein Limit für ein Laufwerk
        /// </summary>
        private void RemoveSpecialSetting(object setting, EventArgs args)
        {
            // Senders of any other type are ignored.
            if (setting is MonHardDriveMinSizeLimitConfigurations config)
            {
                CheckInput.SizeDependentLimitConfigurations.Remove(config);
            }
        }

        /// <summary>
        /// Aktualisiert die Liste der ausgeschlossenen Laufwerke
        /// </summary>
        private void UpdateExcludedDrivesList()
        {
            // Rebuilds from scratch: "C, D,,E" yields C, D and E, with blank segments dropped.
            ExcludedDrivesList.Clear();

            if (!string.IsNullOrWhiteSpace(CheckInput.ExcludedHardDriveLetters))
            {
                var drives = CheckInput.ExcludedHardDriveLetters
                    .Split(',')
                    .Select(x => x.Trim())
                    .Where(x => !string.IsNullOrWhiteSpace(x));

                foreach (var drive in drives)
                {
                    ExcludedDrivesList.Add(drive);
                }
            }
        }

        /// <summary>
        /// Fügt ein Laufwerk zur Liste der ausgeschlossenen Laufwerke hinzu
        /// </summary>
        private void AddExcludedHardDrive()
        {
            if (!string.IsNullOrWhiteSpace(SelectedDriveToExclude))
            {
                // Existing entries are split and trimmed but blanks are kept; a null or blank
                // string starts an empty list.
                var currentDrives = string.IsNullOrWhiteSpace(CheckInput.ExcludedHardDriveLetters) 
                    ? new List<string>() 
                    : CheckInput.ExcludedHardDriveLetters.Split(',').Select(x => x.Trim()).ToList();

                // Strips spaces and colons from both ends, so "C:" becomes "C", which matches how
                // letters are stored.
                var driveLetter = SelectedDriveToExclude.Trim(' ', ':');

                // A duplicate is ignored and leaves the selection in place; with "C,D" stored,
                // adding "E:" stores "C,D,E".
                if (!currentDrives.Contains(driveLetter))
                {
                    currentDrives.Add(driveLetter);
                    CheckInput.ExcludedHardDriveLetters = string.Join(",", currentDrives);
                    UpdateExcludedDrivesList();
                    
                    // At least one drive is now excluded, so the list is shown.
                    ExcludedHardDriveListBoxVisibility = Visibility.Visible;
                    
                    // Zurücksetzen der ComboBox-Auswahl
                    SelectedDriveToExclude = null;
                }
            }
        }

        /// <summary>
        /// Entfernt ein Laufwerk aus der Liste der ausgeschlossenen Laufwerke
        /// </summary>
        private void RemoveExcludedHardDrive(string drive)
        {
            // A null argument is ignored. ExcludedHardDriveLetters is expected to be non-null here
            // because Split is called on it.
            if (drive == null) return;

            var currentDrives = CheckInput.ExcludedHardDriveLetters
                .Split(',')
                .Select(x => x.Trim())
                .ToList();

            // List.Remove drops only the first matching entry; "C,D" minus "D" stores "C".
            currentDrives.Remove(drive.Trim());
            CheckInput.ExcludedHardDriveLetters = string.Join(",", currentDrives);
            // The count below includes blank segments kept from the split, so "C," minus "C"
            // leaves one empty entry and the list stays visible.
            UpdateExcludedDrivesList();
            
            // Verstecke ListBox, wenn keine Laufwerke mehr ausgeschlossen sind
            if (currentDrives.Count == 0)
            {
                ExcludedHardDriveListBoxVisibility = Visibility.Hidden;
            }
        }

        /// <summary>
        /// Die Daten für den Check werden geladen falls dieser noch nicht existiert
        /// </summary>
        protected override async void OnInitCreate()
        {
            // New checks use the hard drive type and a four-hour interval.
            Check = new MonCheck(MonCheckType.HardDriveCheck, MonCheckInterval.EveryFourHours);
            CheckInput = new MonHardDriveCheckInput();
            SelfHealInput = new MonHardDriveSelfHealingInput();

            // As an async void method it returns to the caller here; Check, CheckInput and
            // SelfHealInput exist by then, but the drive list and the preselected drive arrive
            // later.
            await LoadHardDrives();

            if (HardDrives.Any())
            {
                // Preselects the first listed drive; if loading failed or found nothing,
                // HardDriveLetter keeps the value the new input gave it.
                CheckInput.HardDriveLetter = HardDrives.First();
            }
        }

        /// <summary>
        /// Die Daten für den Check werden geladen falls dieser schon existiert
        /// </summary>
        public override async void OnInitEdit()
        {
            // Drives load before CheckInput is replaced, so the caller resumes while CheckInput
            // still holds its earlier value.
            await LoadHardDrives();

            CheckInput = new MonHardDriveCheckInput();
            CheckInput.FromRmmEntity(JsonConvert.DeserializeObject<HardDriveCheckInput>(Check.CheckInput));

            // DeleteTempFiles starts false and is overwritten only when stored self-healing JSON
            // exists, so otherwise MonSelfHealInput yields null.
            SelfHealInput = new MonHardDriveSelfHealingInput { DeleteTempFiles = false };

            if (!string.IsNullOrWhiteSpace(Check.SelfHealingInput))
            {
                SelfHealInput.FromRmmEntity(JsonConvert.DeserializeObject<HardDriveSelfHealingInput>(Check.SelfHealingInput));
            }

            // Deserialized rows have no handler yet, so each is wired here to remove itself like
            // rows added through AddSpecialSetting.
            CheckInput.SizeDependentLimitConfigurations?.ForEach(x => x.OnRemoved += RemoveSpecialSetting);
            
            // Aktualisiere die Liste der ausgeschlossenen Laufwerke und die Visibility der ListBox
            if (!string.IsNullOrWhiteSpace(CheckInput.ExcludedHardDriveLetters))
            {
                UpdateExcludedDrivesList();
                ExcludedHardDriveListBoxVisibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Lädt die verfügbaren Festplatten
        /// </summary>
        private async Task LoadHardDrives()
        {
            // A device id of zero yields a single localized placeholder entry instead of a server
            // query.
            if (deviceI3D == 0)
            {
                HardDrives.Clear();
                HardDrives.Add(Resources.LocalizedStrings.MonMySql_AlleDatenbanken);
            }
            else
            {
                var drivesResult = await IoC.Get<IAssetManagementServerService>().GetAllAssetManagementLogicalDeviceByDeviceI3D(deviceI3D);

                // On error the message is shown and HardDrives keeps its previous content.
                if (drivesResult.IsError)
                {
                    messageManager.ShowError(string.Format(
                        Resources.LocalizedStrings
                            .MonHardDriveCheckEditViewModel_LoadHardDrives_BeimLadenDerLaufwerkeIstFolgenderFehlerAufgetreten01,
                        Environment.NewLine, drivesResult.Message));
                    return;
                }

                HardDrives.Clear();
                // Keeps the volume names of all drives except CD-ROM and network types; a missing
                // DriveType is compared as the enum's default value.
                HardDrives.AddRange(drivesResult.Data
                    .Where(drive => drive.DriveType.GetValueOrDefault() != LogicalDeviceDriveType.CDRom &&
                                    drive.DriveType.GetValueOrDefault() != LogicalDeviceDriveType.NetworkDriver)
                    .Select(drive => drive.VolumeName));
            }
        }

        /// <summary>
        /// Prüft, ob alle erforderlichen Werte gesetzt sind um Änderungen speichern zu können
        /// </summary>
        /// <returns></returns>
        protected override bool CanSave()
        {
            // A drive is required unless ScanAllFoundDrives is true, and null counts as false.
            if (!CheckInput.ScanAllFoundDrives.GetValueOrDefault() && string.IsNullOrWhiteSpace(CheckInput.HardDriveLetter))
            {
                WarningText = Resources.LocalizedStrings.MonHardDriveCheckEditViewModel_CanSave_EsMussEinLaufwerkAusgewähltWerden;
                return false;
            }

            // Limits are compared only when both are of the same kind, and then the error value
            // must be strictly below the warning value. Warning 20 with error 10 passes, while 20
            // and 20 fails; mixed kinds skip this rule.
            if (CheckInput.WarningLimit.LimitIsFixed == CheckInput.ErrorLimit.LimitIsFixed &&
                CheckInput.ErrorLimit.Limit >= CheckInput.WarningLimit.Limit)
            {
                WarningText = Resources.LocalizedStrings.MonHardDriveCheckEditViewModel_CanSave_DerWertFürFehlerMussUnterDemFürWarnungLiegen;
                return false;
            }

            // Clears any earlier message once every rule passes.
            WarningText = string.Empty;
            return true;
        }

        #endregion Methoden
    }
}
