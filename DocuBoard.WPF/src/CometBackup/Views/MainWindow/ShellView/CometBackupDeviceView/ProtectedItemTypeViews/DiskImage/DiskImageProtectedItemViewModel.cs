/*
 * Builds a checkbox model of disks and partitions for a disk image backup item from the saved
 * engine properties and the device's local disks, and turns the user's choices back into engine
 * properties. Initialize must run first: it stores the options and the save callback and calls
 * CreateUi, which fills Disks and marks the models unchanged. GetEngineProps emits either one
 * whole-machine entry, or one entry per fully selected disk and per checked partition. On
 * deactivation, pending disk changes prompt the user to save. A static helper event can clear
 * SelectAllAvailableDisks through the _isEvent flag without touching the individual disk
 * selections.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Caliburn.Micro;
using CometBackupApi.Models.Comet;
using CometBackupApi.Models.Comet.UserProfile;
using Bradefen.Core.Extensions;
using DevExpress.Mvvm;
using DocuBoard.WPF.Views.CometBackup.Helper;
using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.CometBackup.Views.MainWindow.ShellView.CometBackupDeviceView.ProtectedItemTypeViews.DiskImage
{
    public class DiskImageProtectedItemViewModel : Screen
    {
        private bool _selectAllAvailableDisks;
        private ObservableCollection<AvailableDisksModel> _disks;
        /// <summary>
        /// True only while SetSelectAllDrives runs, so that the SelectAllAvailableDisks setter
        /// skips pushing false down to every disk.
        /// </summary>
        private bool _isEvent;
        /// <summary>
        /// Save callback from Initialize, run by OnDeactivateAsync after the user agrees to save.
        /// </summary>
        private System.Action _invokeSave;

        public DiskImageProtectedItemViewModel()
        {
            // Subscribed in the constructor, so the handler is live even before Initialize has
            // filled Disks.
            RmmBackupEventHelper.SetSelectAllDrives += SetSelectAllDrives;
        }

        /// <summary>
        /// Order matters: Options and DeviceOffline are set before CreateUi runs, and CreateUi may
        /// set SelectAllAvailableDisks. Returns this so the call can be chained after construction.
        /// SaveCommand runs the callback whenever it is executed, with no check on whether the
        /// device is offline.
        /// </summary>
        public DiskImageProtectedItemViewModel Initialize(IList<FilesPathsModel> engineProps,
            List<DiskDrive> availableLocalDisks, DiskImageOptions options, bool deviceIsOffline, System.Action invokeSave)
        {
            Options = options;
            DeviceOffline = deviceIsOffline;
            CreateUi(engineProps, availableLocalDisks);
            _invokeSave = invokeSave;
            SaveCommand = new DelegateCommand(() => { invokeSave?.Invoke(); });
            return this;
        }

        /// <summary>
        /// With no disk reporting HasChanges, or with any answer other than Yes, it returns a
        /// completed task without calling the base implementation. Only after a Yes does it run the
        /// save callback and return the base deactivation task.
        /// </summary>
        protected override Task OnDeactivateAsync(bool close, CancellationToken cancellationToken)
        {
            if (!Disks.EmptyIfNull().Any(x => x.HasChanges))
            {
                return Task.CompletedTask;
            }

            var messageManager = IoC.Get<IMessageManager>();
            var result = messageManager.Show(Resources.QuestionDiskImageSave,
                Resources.QuestionDiskImageSaveTitle, MessageBoxButton.YesNo, MessageBoxImage.Asterisk);

            if (result != MessageBoxResult.Yes)
            {
                return Task.CompletedTask;
            }
            
            _invokeSave?.Invoke();
            return base.OnDeactivateAsync(close, cancellationToken);
        }

        private void SetSelectAllDrives(object sender, EventArgs e)
        {
            // The flag brackets the assignment, so the setter still raises its change notification
            // but leaves each disk's SelectAll as it was.
            this._isEvent = true;
            this.SelectAllAvailableDisks = false;
            this._isEvent = false;
        }

        /// <summary>
        /// Chooses one of three layouts from the saved props. With none saved, every local disk is
        /// listed unchecked. A single whole-machine value selects everything. Otherwise, disks
        /// named by a whole-machine-plus-ID value are added fully selected, and the remaining disks
        /// follow with their partitions checked by a suffix match.
        /// </summary>
        private void CreateUi(IList<FilesPathsModel> engineProps, List<DiskDrive> availableLocalDisks)
        {
            Disks = new ObservableCollection<AvailableDisksModel>();

            if (!engineProps.EmptyIfNull().Any())
            {
                Disks.AddRange(availableLocalDisks.Select(diskDrive =>
                    new AvailableDisksModel
                    {
                        I3D = 1,
                        Id = diskDrive.ID,
                        Name = diskDrive.Caption,
                        SelectAll = false,
                        Size = GetSizeInGb(diskDrive.Size),
                        Partitions = diskDrive.Partitions
                            .Select(partition =>
                            {
                                // VolumeId is the partition's index in the disk's partition list;
                                // for example, the third partition gets 2. GetEngineProps writes
                                // this same index after the colon.
                                var volumeId = diskDrive.Partitions.IndexOf(partition);
                                // When the volume name is blank, the first mount point is shown
                                // instead; with no mount points, both VolumeName and MountPoint
                                // stay null.
                                return new AvailablePartitions(diskDrive.ID)
                                {
                                    I3D = 1,
                                    VolumeId = volumeId,
                                    VolumeName = string.IsNullOrWhiteSpace(partition.VolumeName)
                                        ? partition.MountPoints.FirstOrDefault()
                                        : partition.VolumeName,
                                    MountPoint = partition.MountPoints.FirstOrDefault(),
                                    Size = GetSizeInGb(partition.Size),
                                    IsChecked = false,
                                    UsedSize = GetSizeInGb(partition.UsedSize)
                                };
                            }).ToList()
                    }));
                
                // Marks the freshly built models as the baseline, so OnDeactivateAsync only
                // prompts for edits made after this point.
                Disks.EmptyIfNull().ForEach(x =>
                {
                    x.SetUnchanged();
                    x.Partitions.EmptyIfNull().ForEach(y =>
                    {
                        y.SetUnchanged();
                    });
                });
                return;
            }

            // Exactly one saved value, equal to ENTIRE_MACHINE, means the whole machine.
            // SelectAllAvailableDisks is set while Disks is still empty, so its cascade touches
            // nothing, and the per-disk SelectAll values come from the initializers below.
            if (engineProps.Count == 1 &&
                engineProps.First().Value == CometBackupWorker.ENTIRE_MACHINE)
            {
                SelectAllAvailableDisks = true;
                Disks.AddRange(availableLocalDisks.Select(diskDrive =>
                    new AvailableDisksModel
                    {
                        I3D = 1,
                        Id = diskDrive.ID,
                        Name = diskDrive.Caption,
                        SelectAll = true,
                        Size = GetSizeInGb(diskDrive.Size),
                        Partitions = diskDrive.Partitions
                            .Select(partition =>
                            {
                                var volumeId = diskDrive.Partitions.IndexOf(partition);
                                return new AvailablePartitions(diskDrive.ID)
                                {
                                    I3D = 1,
                                    VolumeId = volumeId,
                                    VolumeName = string.IsNullOrWhiteSpace(partition.VolumeName)
                                        ? partition.MountPoints.FirstOrDefault()
                                        : partition.VolumeName,
                                    MountPoint = partition.MountPoints.FirstOrDefault(),
                                    Size = GetSizeInGb(partition.Size),
                                    IsChecked = true,
                                    UsedSize = GetSizeInGb(partition.UsedSize)
                                };
                            }).ToList()
                    }));
                return;
            }

            foreach (var disk in availableLocalDisks)
            {
                // A disk counts as fully selected when some saved value is ENTIRE_MACHINE followed
                // directly by that disk's ID; a null or blank result means no such value exists.
                var isDiskSelected = engineProps.FirstOrDefault(x => x.Value == $"{CometBackupWorker.ENTIRE_MACHINE}{disk.ID}")
                    ?.Value;
                if (!string.IsNullOrWhiteSpace(isDiskSelected))
                {
                    Disks.Add(new AvailableDisksModel
                    {
                        I3D = 1,
                        Id = disk.ID,
                        Name = disk.Caption,
                        SelectAll = true,
                        Size = GetSizeInGb(disk.Size),
                        Partitions = disk.Partitions
                            .Select((partition) =>
                            {
                                var volumeId = disk.Partitions.IndexOf(partition);
                                return new AvailablePartitions(disk.ID)
                                {
                                    I3D = 1,
                                    VolumeId = volumeId,
                                    VolumeName = string.IsNullOrWhiteSpace(partition.VolumeName)
                                        ? partition.MountPoints.FirstOrDefault()
                                        : partition.VolumeName,
                                    MountPoint = partition.MountPoints.FirstOrDefault(),
                                    Size = GetSizeInGb(partition.Size),
                                    IsChecked = true,
                                    UsedSize = GetSizeInGb(partition.UsedSize)
                                };
                            }).ToList()
                    });
                }
            }

            // The second pass adds every disk the first pass skipped. Fully selected disks
            // therefore come first in Disks, and the rest keep their order from
            // availableLocalDisks.
            foreach (var disk in availableLocalDisks)
            {
                if (!Disks.Any(x => x.Id == disk.ID))
                {
                    Disks.Add(new AvailableDisksModel
                    {
                        I3D = 1,
                        Id = disk.ID,
                        Name = disk.Caption,
                        SelectAll = false,
                        Size = GetSizeInGb(disk.Size),
                        Partitions = disk.Partitions
                            .Select((partition) =>
                            {
                                var volumeId = disk.Partitions.IndexOf(partition);
                                // A partition starts checked when any saved value ends with
                                // "diskId:volumeId"; for example, partition index 0 on disk D1
                                // matches a saved value ending in "D1:0".
                                return new AvailablePartitions(disk.ID)
                                {
                                    I3D = 1,
                                    VolumeId = volumeId,
                                    VolumeName = string.IsNullOrWhiteSpace(partition.VolumeName)
                                        ? partition.MountPoints.FirstOrDefault()
                                        : partition.VolumeName,
                                    MountPoint = partition.MountPoints.FirstOrDefault(),
                                    Size = GetSizeInGb(partition.Size),
                                    IsChecked = engineProps.Any(x => x.Value.EndsWith($"{disk.ID}:{volumeId}")),
                                    UsedSize = GetSizeInGb(partition.UsedSize)
                                };
                            }).ToList()
                    });
                }
            }
            // Sets the unchanged baseline for the partial-selection path, the same way as the
            // empty-props path above.
            Disks.EmptyIfNull().ForEach(x =>
            {
                x.SetUnchanged();
                x.Partitions.EmptyIfNull().ForEach(y =>
                {
                    y.SetUnchanged();
                });
            });
        }

        /// <summary>
        /// Zero returns the unknown-size text. Otherwise it divides by 1024 until the value is
        /// below 1024 and counts the steps to pick the unit, rounding to two decimals. For example,
        /// 1,610,612,736 bytes divides three times to 1.5, giving "1.5" with the CometGibibyte
        /// text. Values under 1024, and values needing five or more divisions, fall to the default
        /// branch, which is unrounded and uses the CometBibyte text.
        /// </summary>
        private string GetSizeInGb(long driveSize)
        {
            if (driveSize == 0)
            {
                return Resources.CometUnknownSize;
            }

            decimal driveSizeValue = driveSize;
            var size = 0;
            while (driveSizeValue >= 1024)
            {
                size += 1;
                driveSizeValue /= 1024;
            }

            string sizeStr;
            switch (size)
            {
                case 1:
                    sizeStr = $"{Math.Round(driveSizeValue, 2)} {Resources.CometKibibyte}";
                    break;
                case 2:
                    sizeStr = $"{Math.Round(driveSizeValue, 2)} {Resources.CometMebibyte}";
                    break;
                case 3:
                    sizeStr = $"{Math.Round(driveSizeValue, 2)} {Resources.CometGibibyte}";
                    break;
                case 4:
                    sizeStr = $"{Math.Round(driveSizeValue, 2)} {Resources.CometTebibyte}";
                    break;
                default:
                    sizeStr = $"{driveSizeValue} {Resources.CometBibyte}";
                    break;
            }

            return sizeStr;
        }

        /// <summary>
        /// Keys are DISK_N followed by a running count that starts at 1. When
        /// SelectAllAvailableDisks is set, it returns at once with a single whole-machine entry.
        /// Otherwise, for example, disk A fully selected plus disk B with partitions 0 and 2
        /// checked gives DISK_N1 → ENTIRE_MACHINE+A, DISK_N2 → "B:0" and DISK_N3 → "B:2".
        /// </summary>
        public Dictionary<string, string> GetEngineProps()
        {
            var count = 1;
            var result = new Dictionary<string, string>();
            if (SelectAllAvailableDisks)
            {
                result.Add(CometBackupWorker.DISK_N + count, CometBackupWorker.ENTIRE_MACHINE);
                return result;
            }

            foreach (var disk in Disks)
            {
                if (disk.SelectAll)
                {
                    result.Add(CometBackupWorker.DISK_N + count++, CometBackupWorker.ENTIRE_MACHINE + disk.Id);
                    continue;
                }

                foreach (var partition in disk.Partitions.Where(partition => partition.IsChecked))
                {
                    result.Add(CometBackupWorker.DISK_N + count++, $"{disk.Id}:{partition.VolumeId}");
                }
            }

            // Needs Options to have been set by Initialize; forensic mode is added under its own
            // key, after the disk entries.
            if (Options.FORENSIC_MODE)
            {
                result.Add(CometBackupWorker.FORENSIC_MODE, CometBackupWorker.FORENSIC_MODE_TRUE);
            }

            // Building the props resets every change marker, so a later OnDeactivateAsync finds no
            // pending edits and does not prompt.
            Disks.EmptyIfNull().ForEach(x =>
            {
                x.SetUnchanged();
                x.Partitions.EmptyIfNull().ForEach(y =>
                {
                    y.SetUnchanged();
                });
            });
            
            return result;
        }

        public ICommand SaveCommand { get; set; }
        public bool DeviceOffline { get; set; }
        public string Name { get; set; }

        public DiskImageOptions Options { get; set; }

        public bool SelectAllAvailableDisks
        {
            get => _selectAllAvailableDisks;
            // Each assignment normally cascades the value to every disk's SelectAll; the cascade
            // is skipped while _isEvent is set.
            set
            {
                Set(ref _selectAllAvailableDisks, value);
                if (!_isEvent)
                {
                    Disks.EmptyIfNull().ForEach(x => x.SelectAll = value);
                }
            }
        }

        public ObservableCollection<AvailableDisksModel> Disks
        {
            get => _disks;
            set => Set(ref _disks, value);
        }
    }
}
