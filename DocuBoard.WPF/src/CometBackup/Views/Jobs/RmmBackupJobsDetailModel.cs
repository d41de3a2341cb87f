/*
 * Data shapes for a backup-jobs detail screen. A site record holds devices. Each device holds
 * protected items plus two job-history lists of its own. Each protected item holds its own job
 * history, and each job history holds log lines built from API job entries. Classes deriving from
 * PropertyChangedBase raise change notifications only from setters that go through Set. Plain
 * auto-properties stay silent, so for them only in-place changes to an ObservableCollection reach
 * bound views.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Caliburn.Micro;
using CometBackupApi.Models.Comet;
using CometBackupApi.Models.Comet.UserProfile;

namespace DocuBoard.WPF.Views.CometBackup.Views.Jobs
{
    /// <summary>
    /// Raises no change notifications, so a view bound to it only sees later additions or removals
    /// inside RmmBackupDevices, not replaced values.
    /// </summary>
    public class RmmBackupJobsDetailModel
    {
        public string SiteName { get; set; }
        public int? CustomerSiteI3D { get; set; }
        public int CustomerI3D { get; set; }
        public ObservableCollection<RmmBackupDeviceWithJobs> RmmBackupDevices { get; set; }
    }

    /// <summary>
    /// The three collections notify when replaced. The name, client and id fields are plain
    /// auto-properties and do not notify.
    /// </summary>
    public class RmmBackupDeviceWithJobs : PropertyChangedBase
    {
        private ObservableCollection<RmmBackupProtectedItemModel> _rmmBackupProtectedItems;

        private ObservableCollection<RmmBackupDeviceJobHistory> _rmmBackupUnknownProtectedItemHistory;

        private ObservableCollection<RmmBackupDeviceJobHistory> _rmmBackupUpdateHistory;

        public string DeviceName { get; set; }

        public string BackupClientName { get; set; }
        /// <summary>
        /// The view's device-selection handler compares this value to find which site list holds
        /// the selected device.
        /// </summary>
        public int DeviceI3D { get; set; }

        public string RmmBackupDeviceGuid { get; set; }

        public ObservableCollection<RmmBackupProtectedItemModel> RmmBackupProtectedItems
        {
            get => _rmmBackupProtectedItems;
            // Caliburn's Set compares the old and new value and raises PropertyChanged only when
            // they differ.
            set => Set(ref _rmmBackupProtectedItems, value);
        }

        public ObservableCollection<RmmBackupDeviceJobHistory> RmmBackupUnknownProtectedItemHistory
        {
            get => _rmmBackupUnknownProtectedItemHistory;
            set => Set(ref _rmmBackupUnknownProtectedItemHistory, value);
        }

        public ObservableCollection<RmmBackupDeviceJobHistory> RmmBackupUpdateHistory
        {
            get => _rmmBackupUpdateHistory;
            set => Set(ref _rmmBackupUpdateHistory, value);
        }
    }

    /// <summary>
    /// A protected item is a tree node. ItemIsExpanded notifies so the expanded state can be bound
    /// two-way.
    /// </summary>
    public class RmmBackupProtectedItemModel : PropertyChangedBase
    {
        private bool _itemIsExpanded;
        public string Name { get; set; }
        /// <summary>
        /// The attribute is only metadata and does not change how the property is read or written.
        /// </summary>
        [System.ComponentModel.Description("ProtectedItemGuid")]
        public string SourceGuid { get; set; }

        public bool ItemIsExpanded
        {
            get => _itemIsExpanded;
            set => Set(ref _itemIsExpanded, value);
        }
        public Dictionary<string, BackupRuleConfig> BackupRules { get; set; }
        public DateTime TimeStamp { get; set; }

        /// <summary>
        /// Unlike the device-level histories, this is a plain auto-property, so assigning a new
        /// collection raises no notification.
        /// </summary>
        public ObservableCollection<RmmBackupDeviceJobHistory> RmmBackupProtectedItemHistory { get; set; }
    }

    /// <summary>
    /// Most values notify through Set. JobGuid, DestinationGuid, Classification and Version are
    /// plain auto-properties.
    /// </summary>
    public class RmmBackupDeviceJobHistory : PropertyChangedBase
    {
        private ObservableCollection<RmmBackupJobHistoryDetails> _jobHistoryDetails;

        private string _destinationName;

        private string _status;

        private int _totalFiles;

        private DateTime _startTime;
        /// <summary>
        /// Nullable, so a job can have a start time with no end time set.
        /// </summary>
        private DateTime? _endTime;

        private long _uploadSize;

        private long _downloadSize;

        private long _totalSize;
        private bool _itemIsSelected;

        public string JobGuid { get; set; }

        public string DestinationGuid { get; set; }

        public string DestinationName
        {
            get => _destinationName;
            set => Set(ref _destinationName, value);
        }

        public string Status
        {
            get => _status;
            set => Set(ref _status, value);
        }

        public int Classification { get; set; }

        public int TotalFiles
        {
            get => _totalFiles;
            set => Set(ref _totalFiles, value);
        }

        public DateTime StartTime
        {
            get => _startTime;
            set => Set(ref _startTime, value);
        }

        public DateTime? EndTime
        {
            get => _endTime;
            set => Set(ref _endTime, value);
        }

        public long UploadSize
        {
            get => _uploadSize;
            set => Set(ref _uploadSize, value);
        }

        public long DownloadSize
        {
            get => _downloadSize;
            set => Set(ref _downloadSize, value);
        }

        public long TotalSize
        {
            get => _totalSize;
            set => Set(ref _totalSize, value);
        }

        public string Version { get; set; }

        public ObservableCollection<RmmBackupJobHistoryDetails> JobHistoryDetails
        {
            get => _jobHistoryDetails;
            set => Set(ref _jobHistoryDetails, value);
        }

        /// <summary>
        /// Bound to the tree item's selection state so it can be read or changed from code.
        /// </summary>
        public bool ItemIsSelected
        {
            get => _itemIsSelected;
            set => Set(ref _itemIsSelected, value);
        }
    }

    /// <summary>
    /// Copies three values out of the API entry when constructed. Later changes to that entry are
    /// not reflected, and a null entry throws at the first read.
    /// </summary>
    public class RmmBackupJobHistoryDetails
    {
        public RmmBackupJobHistoryDetails(JobEntry jobEntry)
        {
            Time = jobEntry.Time;
            Severity = jobEntry.Severity;
            Message = jobEntry.Message;
        }

        public int Time { get; set; }
        public string Severity { get; set; }
        public string Message { get; set; }
    }
}
