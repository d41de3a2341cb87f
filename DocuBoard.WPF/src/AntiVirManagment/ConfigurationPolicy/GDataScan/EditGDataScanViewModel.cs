/*
 * Edits one scan entry of an antivirus policy in a dialog. The caller supplies the scan through an
 * init parameter, and the view binds its fields against option lists built from enums. A list of
 * directories to check can be grown or shrunk. Saving does no work of its own and only closes with
 * a true result. The directory commands are created in InitCommands before the base implementation
 * runs, and only the parameterized initialization is supported.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows.Input;
using Caliburn.Micro;
using Bradefen.Interfaces.DocuBoard.AntiVirus;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.AntiVirus;
using DevExpress.Mvvm;
using DocuBoard.WPF.Implementations;
using Zenvirix.MVVM.Util.Interfaces;

namespace DocuBoard.WPF.Views.AntiVirManagment.ConfigurationPolicy.GDataScan
{
    public class EditGDataScanViewModel : RiverViewModel<EditGDataScanInitParams>
    {
        public EditGDataScanViewModel(IMessageManager messageManager) : base(messageManager, "https://help.example/rmm/anleitungen/antivir-management/gdata-scan", WindowSettingsHelper.Medium, false)
        {
            // Each option list holds every defined value of its enum, ordered by underlying value
            // as Enum.GetValues returns them; the cast works because the returned array is typed
            // to the enum.
            ScanDetectionHandling = new BindableCollection<GDataScanDetectionHandling>((IEnumerable<GDataScanDetectionHandling>)Enum.GetValues(typeof(GDataScanDetectionHandling)));

            GDataEngines = new BindableCollection<GDataEngine>((IEnumerable<GDataEngine>)Enum.GetValues(typeof(GDataEngine)));

            GDataScanAnalysisScopes = new BindableCollection<GDataScanAnalysisScope>((IEnumerable<GDataScanAnalysisScope>)Enum.GetValues(typeof(GDataScanAnalysisScope)));

            GDataScanFileTypeSets = new BindableCollection<GDataScanFileTypeSet>((IEnumerable<GDataScanFileTypeSet>)Enum.GetValues(typeof(GDataScanFileTypeSet)));

            // Priority offers only these two values instead of the whole enum.
            GDataScanPriorities = new BindableCollection<GDataScanPriority>()
            {
                GDataScanPriority.Lowest,
                GDataScanPriority.High
            };
        }

        /// <summary>
        /// Neither directory command has a CanExecute, so both stay enabled; their methods guard
        /// against empty input themselves.
        /// </summary>
        public override void InitCommands()
        {
            AddCheckDirectoryCommand = new DelegateCommand(AddCheckDirectory);
            DeleteCheckDirectoryCommand = new DelegateCommand(DeleteCheckDirectory);

            base.InitCommands();
        }

        protected override Task DoInitialize()
        {
            throw new NotSupportedException();
        }

        protected override Task Save()
        {
            return TryCloseAsync(true);
        }

        protected override Task DoInitialize(EditGDataScanInitParams param)
        {
            PolicyScan = param.PolicyScan;

            return Task.CompletedTask;
        }


        private void AddCheckDirectory()
        {
            // Blank or whitespace-only text is ignored; the text is not cleared after adding, and
            // the same path can be added more than once.
            if (string.IsNullOrWhiteSpace(CheckDirectoryText))
                return;

            // Creates the list on first use when the scan arrives without one.
            PolicyScan.Directories ??= new ObservableCollection<string>();
            PolicyScan.Directories.Add(CheckDirectoryText);
        }

        private void DeleteCheckDirectory()
        {
            // With no list nothing happens; a selection that is not in the list leaves it
            // unchanged.
            PolicyScan.Directories?.Remove(SelectedCheckDirectory);
        }

        #region Properties

        /// <summary>
        /// These have setters because InitCommands assigns them after construction.
        /// </summary>
        public ICommand AddCheckDirectoryCommand { get; set; }
        public ICommand DeleteCheckDirectoryCommand { get; set; }
        
        public BindableCollection<GDataScanPriority> GDataScanPriorities { get; set; }
        public BindableCollection<GDataScanFileTypeSet> GDataScanFileTypeSets { get; set; }
        public BindableCollection<GDataScanAnalysisScope> GDataScanAnalysisScopes { get; set; }
        public BindableCollection<GDataEngine> GDataEngines { get; set; }
        public BindableCollection<GDataScanDetectionHandling> ScanDetectionHandling { get; set; }
        
        private AssetManagementAntivirusPolicyScan _policyScan;

        public AssetManagementAntivirusPolicyScan PolicyScan
        {
            get => _policyScan;
            set => Set(ref _policyScan, value);
        }

        /// <summary>
        /// Text of the directory to add; AddCheckDirectory reads it.
        /// </summary>
        private string _checkDirectoryText;
        public string CheckDirectoryText
        {
            get => _checkDirectoryText;
            set => Set(ref _checkDirectoryText, value);
        }

        /// <summary>
        /// Directory chosen in the list; DeleteCheckDirectory removes it.
        /// </summary>
        private string _selectedCheckDirectory;
        public string SelectedCheckDirectory
        {
            get => _selectedCheckDirectory;
            set => Set(ref _selectedCheckDirectory, value);
        }

        #endregion
    }

    /// <summary>
    /// Carries the scan object into DoInitialize(EditGDataScanInitParams).
    /// </summary>
    public class EditGDataScanInitParams
    {
        public EditGDataScanInitParams(AssetManagementAntivirusPolicyScan policyScan)
        {
            PolicyScan = policyScan;
        }

        public AssetManagementAntivirusPolicyScan PolicyScan { get; set; }
    }
}
