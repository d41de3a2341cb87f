/*
 * Holds the editable settings of one antivirus policy scan job as a bindable model over its
 * transfer object, with one property per setting. There are three constructors: one wraps a DTO,
 * one leaves everything at language defaults, and one applies defaults by scan type. The typed
 * constructor stores ScanType first and then calls exactly one of the two private default
 * routines, which write through the public setters rather than the fields. Every property setter
 * hands its backing field and name to the inherited Set method, and every property except ScanType
 * carries a change-observation attribute. Clone returns a member-wise copy.
 */
using System;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.AntiVirus;
using Bradefen.Interfaces.DocuBoard.AntiVirus;
using DocuBoard.WPF.Utilities;
using DocuBoard.WPF.Utilities.ValueValidation;

namespace DocuBoard.WPF.Views.AntiVirManagment.ConfigurationPolicy
{
    /// <summary>
    /// Scan job of an antivirus policy; one type carries both the G Data and the Defender settings,
    /// and ScanType decides which defaults the typed constructor applies.
    /// </summary>
    [DataContract]
    public class AssetManagementAntivirusPolicyScan : RiverModel<AssetManagementAntivirusPolicyScanDTO>, ICloneable
    {
        /// <summary>
        /// Each backing field serves exactly one public property, and in this class it is written
        /// only through that property's setter, so the default routines also go through Set.
        /// </summary>
        private string _name;
        private GDataScanJobType _jobType;
        private GDataScanScheduleMode _scheduleMode;
        private bool _monday;
        private bool _tuesday;
        private bool _wednesday;
        private bool _thursday;
        private bool _friday;
        private bool _saturday;
        private bool _sunday;
        /// <summary>
        /// Both default routines set this to the same time of day; the parameterless constructor
        /// leaves it null.
        /// </summary>
        private DateTime? _executionTime;
        /// <summary>
        /// No constructor or default routine here assigns this, so it stays null after the typed
        /// and parameterless constructors unless a caller sets it.
        /// </summary>
        private DateTime? _lastExecutionTime;
        private bool _useCustomStartDate;
        private DateTime? _customStartDateLocal;
        /// <summary>
        /// Neither default routine sets the user-interaction and power flags, so a scan built from
        /// a scan type starts with all of them false.
        /// </summary>
        private bool _allowUserStopOrCancelScanJob;
        private bool _notifyUser;
        private bool _reportScanProgress;
        private bool _shutdownClientAfterScanJob;
        private bool _runDelayedIfNoPoweredUpAtScheduledTime;
        private GDataEngine _scanEngine;
        private GDataScanPriority _priority;
        /// <summary>
        /// File and archive detection handling share one enum but are set independently; only the
        /// GData routine gives them a value, DeleteFile for both.
        /// </summary>
        private GDataScanFileTypeSet _fileType;
        private GDataScanDetectionHandling _archiveDetectionHandling;
        private GDataScanDetectionHandling _fileDetectionHandling;
        /// <summary>
        /// The check flags and UseAllCPUs are set by neither default routine, so every one of them
        /// is false after typed construction.
        /// </summary>
        private bool _useHeuristics;
        private bool _checkArchives;
        private bool _checkEmailArchives;
        private bool _checkSystemAreas;
        private bool _checkForDialerSpywareAdwareRiskware;
        private bool _checkRootkits;
        private bool _useAllCpUs;
        private GDataScanAnalysisScope _analysisScope;
        /// <summary>
        /// Neither the typed nor the parameterless constructor creates this collection, so code
        /// that adds directories to a scan built that way must first assign one or handle null.
        /// </summary>
        private ObservableCollection<string> _directories;
        /// <summary>
        /// Nothing here assigns these ids, so both stay null after the typed and parameterless
        /// constructors.
        /// </summary>
        private int? _policyI3D;
        private int? _deviceI3D;
        private AssetManagementAntivirusPolicyScanType _scanType;

        /// <summary>
        /// Wraps a transfer object; no defaults are applied here, so values come only from what the
        /// base class takes from the DTO.
        /// </summary>
        public AssetManagementAntivirusPolicyScan(AssetManagementAntivirusPolicyScanDTO dto) : base(dto)
        {
        }

        /// <summary>
        /// Leaves every field at its language default: null strings and dates, false flags, zero
        /// enum values and a null Directories collection.
        /// </summary>
        public AssetManagementAntivirusPolicyScan()
        {
        }

        /// <summary>
        /// ScanType must be set before the defaults, because SetDefenderDefaultValues reads it to
        /// choose the name.
        /// </summary>
        public AssetManagementAntivirusPolicyScan(AssetManagementAntivirusPolicyScanType scanType)
        {
            ScanType = scanType;
            // Every type other than GData, including both Defender variants, gets the Defender
            // defaults.
            if (ScanType == AssetManagementAntivirusPolicyScanType.GData)
                SetGDataDefaultValues();
            else
                SetDefenderDefaultValues();
        }


        /// <summary>
        /// Fills the engine, both detection handlings, the priority, the file type, the execution
        /// time and the job type. AnalysisScope, UseHeuristics, the archive, system-area and
        /// rootkit checks and the user flags stay at their zero defaults, so a GData scan starts
        /// with all check flags off.
        /// </summary>
        private void SetGDataDefaultValues()
        {
            Name = "Standard-Scan";
            ScanEngine = GDataEngine.BothEngines;
            FileDetectionHandling = GDataScanDetectionHandling.DeleteFile;
            ArchiveDetectionHandling = GDataScanDetectionHandling.DeleteFile;
            Priority = GDataScanPriority.Background;
            FileType = GDataScanFileTypeSet.ScanAllFileTypes;
            // Only the time of day is meant here; the date part is a fixed placeholder, so 08:00
            // is the default start.
            ExecutionTime = new DateTime(2023, 1, 1, 8, 0, 0);
            // ScheduleMode and the weekday flags stay at their defaults for G Data, unlike the
            // Defender branch.
            JobType = GDataScanJobType.DirectScan;
        }

        /// <summary>
        /// Writes only the name, the execution time, the schedule mode and five weekday flags.
        /// Engine, detection handling, priority, file type and job type keep their zero enum
        /// values. Example: for DefenderOffline the ternary picks the offline name, ScheduleMode
        /// becomes FixedWeekdays, and Monday through Friday are true while the weekend flags stay
        /// false.
        /// </summary>
        private void SetDefenderDefaultValues()
        {
            // Only DefenderOffline gets the offline name; any other non-GData type gets the
            // quick-test name.
            Name = ScanType == AssetManagementAntivirusPolicyScanType.DefenderOffline ? "Offline Scan" : "Schnelltest";
            // This is the same time of day as the GData routine sets, so both kinds of scan start
            // at the same hour unless changed.
            ExecutionTime = new DateTime(2023, 1, 1, 8, 0, 0);
            // Fixed weekdays Monday to Friday; Saturday and Sunday stay false.
            ScheduleMode = GDataScanScheduleMode.FixedWeekdays;
            Monday = true;
            Tuesday = true;
            Wednesday = true;
            Thursday = true;
            Friday = true;
        }

        /// <summary>
        /// Both default names are non-empty and far shorter than 512 characters, so typed
        /// construction satisfies this validator. The parameterless constructor leaves Name null.
        /// </summary>
        [DataMember]
        [ChangeObservation(ChangeObservationType.Property)]
        [StringValueValidator(Name = "Name", MaxLength = 512, NotEmpty = true)]
        public string Name
        {
            // Each setter passes its backing field by ref together with nameof of its own property
            // to the base class's Set. Renaming a property therefore keeps the passed name in
            // step, but a setter copied without changing the nameof would pass the wrong name.
            get => _name;
            set => Set(ref _name, value, nameof(Name));
        }

        [DataMember]
        [ChangeObservation(ChangeObservationType.Property)]
        public GDataScanJobType JobType
        {
            get => _jobType;
            set => Set(ref _jobType, value, nameof(JobType));
        }

        /// <summary>
        /// Nothing here ties the weekday flags to ScheduleMode. Changing the mode leaves the flags
        /// as they are, and the flags can be set while the mode is something other than
        /// FixedWeekdays.
        /// </summary>
        [DataMember]
        [ChangeObservation(ChangeObservationType.Property)]
        public GDataScanScheduleMode ScheduleMode
        {
            get => _scheduleMode;
            set { Set(ref _scheduleMode, value, nameof(ScheduleMode)); }
        }

        [DataMember]
        [ChangeObservation(ChangeObservationType.Property)]
        public bool Monday
        {
            get => _monday;
            set => Set(ref _monday, value, nameof(Monday));
        }

        [DataMember]
        [ChangeObservation(ChangeObservationType.Property)]
        public bool Tuesday
        {
            get => _tuesday;
            set => Set(ref _tuesday, value, nameof(Tuesday));
        }

        [DataMember]
        [ChangeObservation(ChangeObservationType.Property)]
        public bool Wednesday
        {
            get => _wednesday;
            set => Set(ref _wednesday, value, nameof(Wednesday));
        }

        [DataMember]
        [ChangeObservation(ChangeObservationType.Property)]
        public bool Thursday
        {
            get => _thursday;
            set => Set(ref _thursday, value, nameof(Thursday));
        }

        [DataMember]
        [ChangeObservation(ChangeObservationType.Property)]
        public bool Friday
        {
            get => _friday;
            set => Set(ref _friday, value, nameof(Friday));
        }

        [DataMember]
        [ChangeObservation(ChangeObservationType.Property)]
        public bool Saturday
        {
            get => _saturday;
            set => Set(ref _saturday, value, nameof(Saturday));
        }

        [DataMember]
        [ChangeObservation(ChangeObservationType.Property)]
        public bool Sunday
        {
            get => _sunday;
            set => Set(ref _sunday, value, nameof(Sunday));
        }

        /// <summary>
        /// Because the parameterless constructor leaves this null, code reading it cannot assume a
        /// time is present.
        /// </summary>
        [DataMember]
        [ChangeObservation(ChangeObservationType.Property)]
        public DateTime? ExecutionTime
        {
            get => _executionTime;
            set => Set(ref _executionTime, value, nameof(ExecutionTime));
        }

        [DataMember]
        [ChangeObservation(ChangeObservationType.Property)]
        public DateTime? LastExecutionTime
        {
            get => _lastExecutionTime;
            set => Set(ref _lastExecutionTime, value, nameof(LastExecutionTime));
        }

        /// <summary>
        /// Setting this to true does not supply a date; CustomStartDateLocal stays null unless it
        /// is set separately.
        /// </summary>
        [DataMember]
        [ChangeObservation(ChangeObservationType.Property)]
        public bool UseCustomStartDate
        {
            get => _useCustomStartDate;
            set => Set(ref _useCustomStartDate, value, nameof(UseCustomStartDate));
        }

        /// <summary>
        /// Only meaningful together with UseCustomStartDate; nothing here clears it when that flag
        /// is turned off.
        /// </summary>
        [DataMember]
        [ChangeObservation(ChangeObservationType.Property)]
        public DateTime? CustomStartDateLocal
        {
            get => _customStartDateLocal;
            set => Set(ref _customStartDateLocal, value, nameof(CustomStartDateLocal));
        }

        [DataMember]
        [ChangeObservation(ChangeObservationType.Property)]
        public bool AllowUserStopOrCancelScanJob
        {
            get => _allowUserStopOrCancelScanJob;
            set => Set(ref _allowUserStopOrCancelScanJob, value, nameof(AllowUserStopOrCancelScanJob));
        }

        [DataMember]
        [ChangeObservation(ChangeObservationType.Property)]
        public bool NotifyUser
        {
            get => _notifyUser;
            set => Set(ref _notifyUser, value, nameof(NotifyUser));
        }

        [DataMember]
        [ChangeObservation(ChangeObservationType.Property)]
        public bool ReportScanProgress
        {
            get => _reportScanProgress;
            set => Set(ref _reportScanProgress, value, nameof(ReportScanProgress));
        }

        [DataMember]
        [ChangeObservation(ChangeObservationType.Property)]
        public bool ShutdownClientAfterScanJob
        {
            get => _shutdownClientAfterScanJob;
            set => Set(ref _shutdownClientAfterScanJob, value, nameof(ShutdownClientAfterScanJob));
        }

        [DataMember]
        [ChangeObservation(ChangeObservationType.Property)]
        public bool RunDelayedIfNoPoweredUpAtScheduledTime
        {
            get => _runDelayedIfNoPoweredUpAtScheduledTime;
            set => Set(ref _runDelayedIfNoPoweredUpAtScheduledTime, value, nameof(RunDelayedIfNoPoweredUpAtScheduledTime));
        }

        [DataMember]
        [ChangeObservation(ChangeObservationType.Property)]
        public GDataEngine ScanEngine
        {
            get => _scanEngine;
            set => Set(ref _scanEngine, value, nameof(ScanEngine));
        }

        [DataMember]
        [ChangeObservation(ChangeObservationType.Property)]
        public GDataScanPriority Priority
        {
            get => _priority;
            set => Set(ref _priority, value, nameof(Priority));
        }

        [DataMember]
        [ChangeObservation(ChangeObservationType.Property)]
        public GDataScanFileTypeSet FileType
        {
            get => _fileType;
            set => Set(ref _fileType, value, nameof(FileType));
        }

        /// <summary>
        /// The setting applied to detections inside archives is independent of CheckArchives;
        /// either can change without the other.
        /// </summary>
        [DataMember]
        [ChangeObservation(ChangeObservationType.Property)]
        public GDataScanDetectionHandling ArchiveDetectionHandling
        {
            get => _archiveDetectionHandling;
            set => Set(ref _archiveDetectionHandling, value, nameof(ArchiveDetectionHandling));
        }

        [DataMember]
        [ChangeObservation(ChangeObservationType.Property)]
        public GDataScanDetectionHandling FileDetectionHandling
        {
            get => _fileDetectionHandling;
            set => Set(ref _fileDetectionHandling, value, nameof(FileDetectionHandling));
        }

        [DataMember]
        [ChangeObservation(ChangeObservationType.Property)]
        public bool UseHeuristics
        {
            get => _useHeuristics;
            set => Set(ref _useHeuristics, value, nameof(UseHeuristics));
        }

        [DataMember]
        [ChangeObservation(ChangeObservationType.Property)]
        public bool CheckArchives
        {
            get => _checkArchives;
            set => Set(ref _checkArchives, value, nameof(CheckArchives));
        }

        [DataMember]
        [ChangeObservation(ChangeObservationType.Property)]
        public bool CheckEmailArchives
        {
            get => _checkEmailArchives;
            set => Set(ref _checkEmailArchives, value, nameof(CheckEmailArchives));
        }

        [DataMember]
        [ChangeObservation(ChangeObservationType.Property)]
        public bool CheckSystemAreas
        {
            get => _checkSystemAreas;
            set => Set(ref _checkSystemAreas, value, nameof(CheckSystemAreas));
        }

        [DataMember]
        [ChangeObservation(ChangeObservationType.Property)]
        public bool CheckForDialerSpywareAdwareRiskware
        {
            get => _checkForDialerSpywareAdwareRiskware;
            set => Set(ref _checkForDialerSpywareAdwareRiskware, value, nameof(CheckForDialerSpywareAdwareRiskware));
        }

        [DataMember]
        [ChangeObservation(ChangeObservationType.Property)]
        public bool CheckRootkits
        {
            get => _checkRootkits;
            set => Set(ref _checkRootkits, value, nameof(CheckRootkits));
        }

        [DataMember]
        [ChangeObservation(ChangeObservationType.Property)]
        public bool UseAllCPUs
        {
            get => _useAllCpUs;
            set => Set(ref _useAllCpUs, value, nameof(UseAllCPUs));
        }

        [DataMember]
        [ChangeObservation(ChangeObservationType.Property)]
        public GDataScanAnalysisScope AnalysisScope
        {
            get => _analysisScope;
            set => Set(ref _analysisScope, value, nameof(AnalysisScope));
        }

        /// <summary>
        /// Marked for collection change observation, so additions and removals count as changes,
        /// not just replacing the collection.
        /// </summary>
        [DataMember]
        [ChangeObservation(ChangeObservationType.Collection)]
        public ObservableCollection<string> Directories
        {
            // Assigning a new collection goes through Set like any other property, and null is
            // accepted here.
            get => _directories;
            set => Set(ref _directories, value, nameof(Directories));
        }

        [DataMember]
        [ChangeObservation(ChangeObservationType.Property)]
        public int? PolicyI3D
        {
            get => _policyI3D;
            set => Set(ref _policyI3D, value, nameof(PolicyI3D));
        }

        [DataMember]
        [ChangeObservation(ChangeObservationType.Property)]
        public int? DeviceI3D
        {
            get => _deviceI3D;
            set => Set(ref _deviceI3D, value, nameof(DeviceI3D));
        }

        /// <summary>
        /// Unlike the other members, this has no ChangeObservation attribute, so changing it is not
        /// tracked as an edit.
        /// </summary>
        [DataMember]
        public AssetManagementAntivirusPolicyScanType ScanType
        {
            // Changing ScanType after construction does not rerun either default routine, so the
            // other settings keep the values chosen for the type given at construction.
            get => _scanType;
            // ScanType is still a DataMember, so it travels with the other settings even though
            // edits to it are not observed.
            set => Set(ref _scanType, value, nameof(ScanType));
        }

        /// <summary>
        /// Shallow copy: the clone shares the same Directories collection instance, so editing its
        /// entries affects both objects.
        /// </summary>
        public object Clone() => MemberwiseClone() as AssetManagementAntivirusPolicyScan;
    }
}
