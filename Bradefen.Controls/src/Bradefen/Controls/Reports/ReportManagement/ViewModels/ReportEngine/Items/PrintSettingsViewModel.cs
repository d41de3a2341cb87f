/*
 * Holds the editable print settings of one report as a view model over a ReportDataSettingsDTO.
 * InitSettings copies the DTO into private fields without running setters. Each property setter
 * changes its field and calls CommitChanges, which only raises the change flags. Save copies
 * changed fields back through RefreshSettings, merges bin edits into PageSettings through
 * RefreshBinSettings and sends the DTO to the server through the connector. Cancel reloads from
 * the DTO instead. The owning ReportViewModel is kept informed about printer selection and whether
 * its page settings stay editable.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing.Printing;
using TaldaLia.Bradefen.WebServices.Entities.BradefenReportEngine;
using Bradefen.Interfaces.BL;
using DevExpress.Mvvm;
using System.Windows.Input;
using System.Linq;
using Bradefen.Controls.Reports.ReportManagement.Interfaces;
using Bradefen.Controls.Resources;
using TaldaLia.Bradefen.WebServices.Entities.ReportEngine;

namespace Bradefen.Controls.Reports.ReportManagement.ViewModels.ReportEngine.Items {
    public class PrintSettingsViewModel : BaseReportViewModel {
		/// <summary>
		/// Owning report. It is assigned only at the end of the second constructor, so the
		/// UsePrinterSettings and SelectedPrinter setters, which read it, must not run before then.
		/// </summary>
		private ReportViewModel _parent;

        private ObservableCollection<BinPrintSettingsViewModel> _binSettings;

        private ObservableCollection<KeyValuePair<string, Duplex>> _duplexModes;
        private ObservableCollection<string> _availableRanges;

        private string _rangeSelector;

        private bool _changed;
        /// <summary>
        /// Set by CommitChanges when a scalar setting changes. Save uses it to decide whether
        /// fields are copied back into the DTO, and Cancel uses it to decide whether they are
        /// reloaded.
        /// </summary>
        private bool _settingChanged;
        private bool _binSettingChanged;

        private Duplex _selectedDuplex;
        private bool _printColor;
		private bool _collated;
		private bool _showPrinterDialog;
		private bool _usePrinterSettings;
		private short _copies;

        private string _selectedPrinter;
        private string _machineName;

        private bool _isFax;
        private string _description;

        private int _duplicateI3D;
        private int _scale;

        private PageSizeKinds _pageSizeKind;

        private int _reportToGroupI3D;

		/// <summary>
		/// The DTO the fields are loaded from and written back to. Only the second constructor sets
		/// it, and BinSettings, AvailableRanges and Save read it without a null check.
		/// </summary>
		public ReportDataSettingsDTO ReportDataSetting { get; private set; }
		/// <summary>
		/// Setting this flag true also sets Changed, and Changed going false clears it, so whenever
		/// Changed is false BinSettingChanged is false too.
		/// </summary>
		public bool BinSettingChanged {
            get { return _binSettingChanged; }
            set {
                SetProperty(ref _binSettingChanged, value, "BinSettingChanged");
                if(BinSettingChanged) {
                    Changed = true;
                }
            }
        }
        public bool Changed {
            get { return _changed; }
            set {
                SetProperty(ref _changed, value);
                if(!Changed) {
                    BinSettingChanged = false;
                }
            }
        }

        /// <summary>
        /// Einstellungen für die einzelnen Fächer des Druckers
        /// </summary>
        public ObservableCollection<BinPrintSettingsViewModel> BinSettings {
            // Built lazily with one view model per DTO page setting, each given DeleteBinCommand.
            // Cancel drops the collection after bin edits so that the next read rebuilds it from
            // PageSettings.
            get {
                if(_binSettings == null) {
                    _binSettings = new ObservableCollection<BinPrintSettingsViewModel>();
                    foreach(ReportDataPageSettingsDTO dataPage in this.ReportDataSetting.PageSettings) {
                        var binSettings = new BinPrintSettingsViewModel(this, dataPage, DeleteBinCommand, _connector, _connectorDialogs);
                        _binSettings.Add(binSettings);
                    }
                }
                return _binSettings;
            }
        }

        /// <summary>
        /// Methoden, wie gedruckt werden kann
        /// </summary>
        public ObservableCollection<KeyValuePair<string, Duplex>> DuplexModes {
            get {
                // The first entry maps to Duplex.Default, which InitSettings turns into Simplex
                // when loading.
                if(_duplexModes == null) {
                    _duplexModes = new ObservableCollection<KeyValuePair<string, System.Drawing.Printing.Duplex>>() {
                        new KeyValuePair<string, System.Drawing.Printing.Duplex>(LocalizedStrings.DocumentationPageVariableTemplateCollection_GetInventoryVariables_Standard,System.Drawing.Printing.Duplex.Default),
                        new KeyValuePair<string, System.Drawing.Printing.Duplex>(LocalizedStrings.DuplexModes_KeinDuplex, Duplex.Simplex),
                        new KeyValuePair<string, Duplex>(LocalizedStrings.DuplexModes_Vertical, Duplex.Vertical),
                        new KeyValuePair<string, Duplex>(LocalizedStrings.DuplexModes_Horizontal, Duplex.Horizontal)
                    };
                }
                return _duplexModes;
            }
            set {
                if (value != _duplexModes) {
                    RaisePropertiesChanged("DuplexModes");
                }
            }
        }

        /// <summary>
        /// Ausgewählter Duplexmodus
        /// </summary>
        public Duplex SelectedDuplex {
            get {
                return _selectedDuplex;
            }
            set {
                // Like the other scalar setters, this acts only on a real change, so assigning the
                // current value does not mark the settings as changed.
                if (value != _selectedDuplex) {
                    SetProperty(ref _selectedDuplex, value);
                    CommitChanges();
                }
            }
        }

        /// <summary>
        /// Farbdruck
        /// </summary>
        public bool PrintColor {
            get {
                return _printColor;
            }
            set {
                if (_printColor != value) {
                    SetProperty(ref _printColor, value);
                    CommitChanges();
                }
            }
        }

        /// <summary>
        /// Sortieren
        /// </summary>
        public bool Collated {
            get {
                return _collated;
            }
            set {
                if (_collated != value) {
                    SetProperty(ref _collated, value);
                    CommitChanges();
                }
            }
        }

        /// <summary>
        /// Zeigt Drucker Dialog
        /// </summary>
        public bool ShowPrinterDialog {
            get {
                return _showPrinterDialog;
            }
            set {
                if (_showPrinterDialog != value) {
                    SetProperty(ref _showPrinterDialog, value);
                    CommitChanges();
                }
            }
        }

        /// <summary>
        /// Verwendung der Drucker Einstellungen
        /// </summary>
        public bool UsePrinterSettings {
            get {
                return _usePrinterSettings;
            }
            set {
                if (_usePrinterSettings != value) {
                    SetProperty(ref _usePrinterSettings, value);
                    // The parent's page settings are editable only while its settings are enabled
                    // and the printer's own settings are not used; IsSettingsEnabled true and
                    // value true give false.
                    _parent.IsPageSettingsEnabled = _parent.IsSettingsEnabled && !value;
                    CommitChanges();
                }
            }
        }

        /// <summary>
        /// Anzahl der Kopien
        /// </summary>
        public short Copies {
            get {
                return _copies;
            }
            set {
                if (_copies != value) {
                    SetProperty(ref _copies, value);
                    CommitChanges();
                }
            }
        }

        /// <summary>
        /// Gewählter Drucker
        /// </summary>
        public string SelectedPrinter {
            get {
                return _selectedPrinter;
            }
            set {
                if (_selectedPrinter != value) {
                    SetProperty(ref _selectedPrinter, value);
                    // RefreshSettings clearing the printer also passes through here, turning
                    // IsPrinterSelected false.
                    _parent.IsPrinterSelected = SelectedPrinter != null;
                    CommitChanges();
                }
            }
        }

        /// <summary>
        /// Computer Drucker ist an angeschlossen
        /// </summary>
        public string MachineName {
            get {
                return _machineName;
            }
            set {
                if (_machineName != value) {
                    SetProperty(ref _machineName, value);
                    CommitChanges();
                }
            }
        }

        /// <summary>
        /// Faxdrucker?
        /// </summary>
        public bool IsFax {
            get {
                return _isFax;
            }
            set {
                if (value != _isFax) {
                    SetProperty(ref _isFax, value);
                    CommitChanges();
                }
            }
        }

        /// <summary>
        /// Einstellungstyp
        /// </summary>
        public string Description {
            get {
                return _description;
            }
            set {
                if (_description != value) {
                    SetProperty(ref _description, value);
                    CommitChanges();
                }
            }
        }

        /// <summary>
        /// Duplikat - Kategorie
        /// </summary>
        public int DuplicateI3D {
            get {
                return _duplicateI3D;
            }
            set {
                if (_duplicateI3D != value) {
                    SetProperty(ref _duplicateI3D, value);
                    CommitChanges();
                }
            }
        }

        /// <summary>
        /// Skalierung
        /// </summary>
        public int Scale {
            get { return _scale; }
            set { 
                if(_scale != value) {
                    SetProperty(ref _scale, value);
                    CommitChanges();
                }
            }
        }

		public PageSizeKinds PageSizeKind {
			get {
				return _pageSizeKind;
			}
			set {
				if (_pageSizeKind != value) {
					SetProperty(ref _pageSizeKind, value);
					CommitChanges();
				}
			}
		}


		/// <summary>
		/// Record id of the settings. It stays 0 until the first Save stores the id the server
		/// returns.
		/// </summary>
		public int I3D { get; set; }

		/// <summary>
		/// Bereichseinstellungen
		/// </summary>
		public ObservableCollection<string> AvailableRanges {
            // Rebuilt on every read: the same collection is cleared and refilled with each range
            // caption whose enum value is not yet used in ReportDataSetting.PageSettings. The
            // placeholder caption is then appended last, where RangeSelector expects it.
            get {
                if (_availableRanges == null) { _availableRanges = new ObservableCollection<string>(); }
                _availableRanges.Clear();

                var binRange = GetBinSettingsRange();

                foreach (var r in binRange) {
                    // A caption's list position is cast to the enum. With ranges A, B, C and B
                    // already stored, the list becomes A, C, placeholder.
                    var index = (BinSettingsRange)Array.IndexOf(binRange.ToArray(), r);
                    if (!ReportDataSetting.PageSettings.Select(sel => sel.Range).Contains(index)) {
                        _availableRanges.Add(r);
                    }
                }
                _availableRanges.Add(LocalizedStrings.PrintSettingsViewModel_AvailableRanges_BereichAuswählen);
                return _availableRanges;
            }
            set {
                SetProperty(ref _availableRanges, value);
            }
        }


        /// <summary>
        /// Returns one caption per BinSettingsRange value in ascending value order, using the
        /// Description attribute when present and the enum name otherwise. Callers cast list
        /// positions back to the enum, which matches while the values run 0, 1, 2 and so on.
        /// </summary>
        public List<string> GetBinSettingsRange() {
            var ret = new List<string>();
            foreach (var r in Enum.GetValues(typeof(BinSettingsRange))) {
                System.Reflection.FieldInfo fi = r.GetType().GetField(r.ToString());
                var attributes = (System.ComponentModel.DescriptionAttribute[])fi.GetCustomAttributes(typeof(System.ComponentModel.DescriptionAttribute), false);

                ret.Add(attributes.Length > 0 ? attributes[0].Description : r.ToString());
            }
            return ret;
        }

        /// <summary>
        /// Ausgewähler/beschriftetter Bereich
        /// </summary>
        public string RangeSelector {
            get {
                // With nothing chosen yet, the selector shows the last entry, the placeholder.
                if (_rangeSelector == null) { _rangeSelector = AvailableRanges.Last(); }
                return _rangeSelector;
            }
            // Choosing a range caption adds a new bin setting for that range rather than only
            // storing the selection.
            set {
                if (string.IsNullOrWhiteSpace(value)) {
                    return;
                }
                // Captions outside the range list, such as the placeholder, give -1 and are
                // ignored; the third caption gives (BinSettingsRange)2.
                var newIndex = (BinSettingsRange)Array.IndexOf(GetBinSettingsRange().ToArray(), value);
                if ((int)newIndex == -1) {
                    return;
                }

                var setting = new ReportDataPageSettingsDTO();
                setting.Range = newIndex;

                setting.BinRawKind = (int)PaperSourceKind.FormSource;
                setting.SizeRawKind = (int)PaperKind.Letter;
                BinSettings.Add(new BinPrintSettingsViewModel(this, setting, this.DeleteBinCommand, _connector, _connectorDialogs));

                RaisePropertyChanged("AvailableRanges");

                // Resetting the field to the placeholder first makes the SetProperty below see a
                // difference, so PropertyChanged is raised even if the same caption is chosen
                // again.
                _rangeSelector = AvailableRanges.Last();

                BinSettingChanged = true;
                SetProperty(ref _rangeSelector, value);
            }
        }

        public ICommand DeleteBinCommand { get; set; }

		/// <summary>
		/// Create empty view model e.g. for new report
		/// </summary>
		/// <param name="connector"></param>
		/// <param name="connectorDialogs"></param>
		public PrintSettingsViewModel(IReportManagementConnector connector, IReportManagementConnectorDialogs connectorDialogs) : base(connector, connectorDialogs) {

		}

        /// <summary>
        /// Erstellt eine Druckereinstellungsmodel
        /// </summary>
        /// <param name="settings">Druckereinstellungen</param>
        public PrintSettingsViewModel(ReportDataSettingsDTO settings, ReportViewModel parent, IReportManagementConnector connector, IReportManagementConnectorDialogs connectorDialogs) : this(connector, connectorDialogs) {
            
            // A null DTO is replaced by an empty one, so reports without stored settings still get
            // a view model.
            if(settings == null) { settings = new ReportDataSettingsDTO(); }
            ReportDataSetting = settings;

            // A missing group link is fetched from the server by blocking on the task. An Error
            // status aborts construction with an exception carrying the server message.
            if (ReportDataSetting.ReportToGroupI3D == 0) { 
                var result = _connector.GetReportToGroupID(parent.ParentGroup.I3D, parent.ReportData.I3D).Result;
                if (result.Status == ResultStatus.Error) { throw new Exception(result.Message); }
                ReportDataSetting.ReportToGroupI3D = result.Data;
            }

            // Picks the parent's duplicate whose report I3D matches, or null if none does.
            if(ReportDataSetting.DuplicateI3D > 0) {
                parent.Duplicate = parent.Duplicates.Where(f => f.ReportData.I3D == ReportDataSetting.DuplicateI3D).FirstOrDefault();
            }

            // InitSettings writes fields directly, so no setter needs _parent or DeleteBinCommand,
            // which are assigned only afterwards.
            InitSettings();
			_parent = parent;
			DeleteBinCommand = new DelegateCommand<BinPrintSettingsViewModel>(DeleteBin);
        }

		/// <summary>
		/// Übernimmt die Einstellungen
		/// </summary>
		private void InitSettings() {
            _copies = ReportDataSetting.Copies;
            _selectedDuplex = ReportDataSetting.Duplex;
            if (_selectedDuplex == Duplex.Default) { _selectedDuplex = Duplex.Simplex; }
            _printColor = ReportDataSetting.Color;
            _isFax = ReportDataSetting.IsFax;
            _machineName = ReportDataSetting.MachineName;
            _collated = ReportDataSetting.PrintCollated;
            _selectedPrinter = ReportDataSetting.PrinterName;
            _description = ReportDataSetting.Description;
            _showPrinterDialog = ReportDataSetting.ShowPrintDialog;
            _duplicateI3D = ReportDataSetting.DuplicateI3D;
            _usePrinterSettings = ReportDataSetting.UsePrinterSettings;
            _reportToGroupI3D = ReportDataSetting.ReportToGroupI3D;
            // A scale of 0 or below counts as unset; a stored 0 loads as 100, while a stored 75
            // stays 75.
            _scale = ReportDataSetting.Scale > 0 ? ReportDataSetting.Scale : 100;
            _pageSizeKind = ReportDataSetting.PageSizeKind;
            I3D = ReportDataSetting.I3D;

            // Going through the Changed setter also clears BinSettingChanged.
            Changed = false; //wird bei Settings geändert zurückgesetzt
        }


        //Delete an existing bin setting
        private void DeleteBin(object param) {
            // The parameter is a bin view model. It is removed from the backing field, which is
            // already built because every bin with this command is created through BinSettings.
            BinPrintSettingsViewModel bsModel = param as BinPrintSettingsViewModel;
            this._binSettings.Remove(bsModel);
            RaisePropertyChanged("AvailableRanges");
            BinSettingChanged = true;
        }

        /// <summary>
        /// Called by each scalar setter on a real change. It only flags the change; the DTO is not
        /// written until Save.
        /// </summary>
        internal override void CommitChanges() {
            _settingChanged = true;
            Changed = true;
        }

        /// <summary>
        /// Aligns ReportDataSetting.PageSettings with BinSettings: stored entries whose I3D no
        /// longer has a bin view model are removed, then bins with I3D 0 that are not yet in the
        /// list are added.
        /// </summary>
        private void RefreshBinSettings() {

            // Walks backwards so removing entry i does not shift entries still to be visited.
            for (int i = ReportDataSetting.PageSettings.Count() - 1; i >= 0; i--) {
                var id = ReportDataSetting.PageSettings[i].I3D;
                var setting = BinSettings.Where(f => f.BinSetting.I3D == id).FirstOrDefault();
                if(setting == null) {
                    ReportDataSetting.PageSettings.Remove(ReportDataSetting.PageSettings[i]);
                }
            }


            var newBinSettings = BinSettings.Where(f => f.BinSetting.I3D == 0).ToList();

            foreach(var bs in newBinSettings) {
                if(!ReportDataSetting.PageSettings.Contains(bs.BinSetting)) {
                    ReportDataSetting.PageSettings.Add(bs.BinSetting);
                }
            }
        }

		/// <summary>
		/// Returns true when there is nothing to save or saving succeeded. Returns false when the
		/// user declines the printer question or the server reports an error, leaving the change
		/// flags set.
		/// </summary>
		public bool Save() {
            if(Changed == false) { return true; }
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            if(_settingChanged) {
                var answer = RefreshSettings();
                // An answer of 1 means the user refused to save settings whose printer is missing.
                if (answer == 1) { return false; }
            }
            // Without a printer name, bin settings are dropped from both the view and the DTO;
            // otherwise only bin edits are merged.
            if(ReportDataSetting.PrinterName == null) {
                BinSettings.Clear();
                ReportDataSetting.PageSettings.Clear();
            }
            else if(BinSettingChanged) {
                RefreshBinSettings();
            }
			var result = _connector.ReportEngineSaveSettings(ReportDataSetting).Result;
			if (result.Status == ResultStatus.Error) {
				_connectorDialogs.ShowMessageBox(LocalizedStrings.PrintSettingsViewModel_Save_FehlerBeimSpeichern, string.Format(LocalizedStrings.PrintSettingsViewModel_Save_PrintersettingsWurdenNichtGespeichert01, System.Environment.NewLine, result.Message), new string[] { LocalizedStrings.SettingsTransferViewModel_CopyPrinterSettingAsync_Ok });
				return false;
			}
			if(ReportDataSetting.I3D == 0) {
                ReportDataSetting.I3D = result.Data;
                I3D = ReportDataSetting.I3D;
			}

            // Clearing the two other flags before Changed leaves all three false.
            BinSettingChanged = false;
            _settingChanged = false;
			Changed = false;
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            return true;
		}

        /// <summary>
        /// Discards unsaved edits by reloading the fields from the DTO and dropping the bin view
        /// models, which BinSettings then rebuilds from PageSettings.
        /// </summary>
        public void Cancel() {
            if(_settingChanged) {
              InitSettings();
            }
            if(BinSettingChanged) {
              _binSettings = null;
            }
            BinSettingChanged = false;
            this._settingChanged = false;
            this.Changed = false;
        }

        /// <summary>
        /// Erstellt die Reportsettings aus dem Model neu
        /// </summary>
        /// <returns></returns>
        public int RefreshSettings() {
            var installedPrinters = System.Drawing.Printing.PrinterSettings.InstalledPrinters.Cast<string>().ToList();
            if (ReportDataSetting.PrinterName != null) {
                if (SelectedPrinter == null || installedPrinters.IndexOf(SelectedPrinter) == -1) {
					var ret = _connectorDialogs.ShowMessageBox(LocalizedStrings.PrintSettingsViewModel_RefreshSettings_FalscherDruckername, string.Format(LocalizedStrings.PrintSettingsViewModel_RefreshSettings_DerAusgewählteDrucker0IstNichtMehrVorhanden1MöchtenSieTrotzdemDieseEinstellungenFürStandarddruckerSpeichern, this.SelectedPrinter, Environment.NewLine), new string[] { LocalizedStrings.Ja, LocalizedStrings.Nein });
                    if(ret == 1) { return 1; }
                    SelectedPrinter = null;
                }
            }

            ReportDataSetting.Copies = this.Copies;
            ReportDataSetting.Duplex = this.SelectedDuplex;
            ReportDataSetting.Color = this.PrintColor;
            ReportDataSetting.IsFax = this.IsFax;
            ReportDataSetting.MachineName = this.MachineName;
            ReportDataSetting.PrintCollated = this.Collated;
            ReportDataSetting.PrinterName = this.SelectedPrinter;
            ReportDataSetting.ShowPrintDialog = this.ShowPrinterDialog;
            ReportDataSetting.Description = this.Description;
            ReportDataSetting.DuplicateI3D = this.DuplicateI3D;
            ReportDataSetting.UsePrinterSettings = this.UsePrinterSettings;
            ReportDataSetting.PageSizeKind = PageSizeKind;
            ReportDataSetting.Scale = Scale;

            ReportDataSetting.I3D = I3D;
            return 0;
        }

    }
}
