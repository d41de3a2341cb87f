/*
 * Holds the editable state of one backup job in the device view. That covers source and
 * destination ids, description, backup type, path entries and their options, backup rules, command
 * lists, and per-type protected item view models. Properties backed by fields go through
 * Caliburn's Set, which notifies bindings only when the value really changes. The auto-properties
 * give no notification, so replacing them after binding leaves the view showing the old value.
 */
#region Using Directives

using System.Collections.ObjectModel;
using Caliburn.Micro;
using CometBackupApi.Models.Comet.UserProfile;
using DocuBoard.WPF.Views.CometBackup.Views.MainWindow.ShellView.CometBackupDeviceView.ProtectedItemTypeViews.DiskImage;
using DocuBoard.WPF.Views.CometBackup.Views.MainWindow.ShellView.CometBackupDeviceView.ProtectedItemTypeViews.HyperV;

#endregion

namespace DocuBoard.WPF.Views.CometBackup.Views.MainWindow.ShellView.CometBackupDeviceView
{
    public class DeviceBackupJobsModel : PropertyChangedBase
    {
        #region Members

        private ObservableCollection<FilesPathsModel> _filesPaths;
        private bool _editMode;
        private string _description;
        private ObservableCollection<BackupRuleConfigModel> _backupRules;
        private BackupType _backupType;
        private HyperVProtectedItemViewModel _hyperVProtectedItemViewModel;
        private DiskImageProtectedItemViewModel _diskImageProtectedItemViewModel;
        private ObservableCollection<string> _preExec;
        private ObservableCollection<string> _thawExec;
        private ObservableCollection<string> _postExec;

        #endregion

        #region Methods

        #region Properties

        /// <summary>
        /// SourceGuid and JobGuid are plain auto-properties; a new value set after binding is not
        /// pushed to the view.
        /// </summary>
        public string SourceGuid { get; set; }
        public string JobGuid { get; set; }

        public string Description
        {
            get => _description;
            set => Set(ref _description, value);
        }

        public string DestinationGuid { get; set; }

        /// <summary>
        /// EditMode notifies like the other field-backed properties, so the view can switch between
        /// display and edit state as it changes.
        /// </summary>
        public bool EditMode
        {
            get => _editMode;
            set => Set(ref _editMode, value);
        }

        /// <summary>
        /// Statistics is not observed; assigning a new instance does not refresh bindings.
        /// </summary>
        public SourceStatistics Statistics { get; set; }

        /// <summary>
        /// Assigning a new collection notifies. Adding or removing items is reported by the
        /// ObservableCollection itself, not by this setter.
        /// </summary>
        public ObservableCollection<FilesPathsModel> FilesPaths
        {
            get => _filesPaths;
            set => Set(ref _filesPaths, value);
        }

        public BackupType BackupType
        {
            get => _backupType;
            set => Set(ref _backupType, value);
        }

        /// <summary>
        /// FilesPathsOptionsModel reads its flags from path entries once, in its constructor, so it
        /// reflects the entries as they were when it was built.
        /// </summary>
        public FilesPathsOptionsModel FilesPathsOptions { get; set; }
        
        public HyperVProtectedItemViewModel HyperVProtectedItemViewModel
        {
            get => _hyperVProtectedItemViewModel;
            set => Set(ref _hyperVProtectedItemViewModel, value);
        }

        public DiskImageProtectedItemViewModel DiskImageProtectedItemViewModel
        {
            get => _diskImageProtectedItemViewModel;
            set => Set(ref _diskImageProtectedItemViewModel, value);
        }

        /// <summary>
        /// Rules are kept as key/value rows so the view can list them; replacing the collection
        /// notifies bindings.
        /// </summary>
        public ObservableCollection<BackupRuleConfigModel> BackupRules
        {
            get => _backupRules;
            set => Set(ref _backupRules, value);
        }

        /// <summary>
        /// PreExec, ThawExec and PostExec are separate command lists. Each replacement notifies,
        /// and edits inside each list are reported by the collection.
        /// </summary>
        public ObservableCollection<string> PreExec
        {
            get => _preExec;
            set => Set(ref _preExec, value);
        }

        public ObservableCollection<string> ThawExec
        {
            get => _thawExec;
            set => Set(ref _thawExec, value);
        }

        public ObservableCollection<string> PostExec
        {
            get => _postExec;
            set => Set(ref _postExec, value);
        }

        #endregion

        #endregion
    }
}
