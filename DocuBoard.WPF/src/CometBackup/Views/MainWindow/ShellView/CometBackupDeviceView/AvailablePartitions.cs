/*
 * Models one partition row under a disk. Unchecking a checked partition raises the shared
 * select-all event with the owning drive's id, so the matching AvailableDisksModel clears its
 * SelectAll flag.
 */
using DocuBoard.WPF.Utilities;
using DocuBoard.WPF.Views.CometBackup.Helper;

namespace DocuBoard.WPF.Views.CometBackup.Views.MainWindow.ShellView.CometBackupDeviceView
{
    public class AvailablePartitions : RiverModel
    {
        #region Fields

        /// <summary>
        /// Compared against AvailableDisksModel.Id by the disk's handler; it is fixed at
        /// construction.
        /// </summary>
        private readonly string _driveId;

        #endregion Fields

        public AvailablePartitions(string driveId)
        {
            _driveId = driveId;
        }

        #region Methods

        #region Properties

        public string VolumeName { get; set; }
        public string MountPoint { get; set; }
        private bool _isChecked;
        public int VolumeId { get; set; }
        [ChangeObservation(ChangeObservationType.Property)]
        public bool IsChecked
        {
            get => _isChecked;
            set
            {
                // Fires only on a true-to-false change and before the field changes. Checking a
                // partition never sets the disk's SelectAll back to true.
                if (_isChecked && !value)
                {
                    RmmBackupEventHelper.InvokeSetSelectAllDrives(this, new SetSelectAllDrivesEventArgs(_driveId)); 
                }
                Set(ref _isChecked, value); 
            }
        }
        public string Size { get; set; }
        public string UsedSize { get; set; }

        #endregion

        #endregion
    }
}
