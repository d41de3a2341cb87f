/*
 * Models one disk in a backup selection list and keeps its SelectAll flag in step with its
 * partitions' checkboxes. Setting SelectAll pushes the value down to each partition. When a
 * partition is unchecked, it raises a static event that this model catches. The model then turns
 * that event into SelectAll = false without touching the other partitions. The _isEvent flag marks
 * that reverse path.
 */
using Bradefen.Core.Extensions;
using DocuBoard.WPF.Utilities;
using DocuBoard.WPF.Views.CometBackup.Helper;
using System;
using System.Collections.Generic;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.CometBackup.Views.MainWindow.ShellView.CometBackupDeviceView
{
    public class AvailableDisksModel : RiverModel
    {
        #region Methods

        #region Properties

        private bool _selectAll;
        public string Name { get; set; }
        [ChangeObservation(ChangeObservationType.Property)]
        public bool SelectAll
        {
            get => _selectAll;
            set
            {
                // Only a true-to-false change raises the shared event, carrying this disk's Id.
                // This model's own handler drops that event because the sender is a disk, not a
                // partition.
                if (_selectAll && !value)
                {
                    RmmBackupEventHelper.InvokeSetSelectAllDrives(this, new SetSelectAllDrivesEventArgs(Id));
                }
                Set(ref _selectAll, value);
                // Skipped on the event path, so unchecking one partition does not clear its
                // siblings.
                if (!_isEvent) Partitions.EmptyIfNull().ForEach(x => { x.IsChecked = value; });
            }
        }
        public string Id { get; set; }
        public string Size { get; set; }
        public List<AvailablePartitions> Partitions { get; set; }

        #endregion

        #region Constructor

        public AvailableDisksModel()
        {
            // The event is static, so every disk hears every partition's uncheck and has to filter
            // by drive Id.
            RmmBackupEventHelper.SetSelectAllDrives += SetSelectAllState;
        }

        #endregion

        #region events

        private bool _isEvent;

        #endregion

        #region Events

        private void SetSelectAllState(object sender, EventArgs e)
        {
            // Example: a partition of drive D1 is unchecked. The disk with Id D1 goes on, and any
            // other disk returns here.
            if (!(sender is AvailablePartitions) || !(e is SetSelectAllDrivesEventArgs args) || args.DriveId != Id) return;
            // _isEvent is true only around this assignment, so the setter skips its partition
            // loop.
            _isEvent = true;
            SelectAll = false;
            _isEvent = false;
        }

        #endregion

        #endregion
    }
}
