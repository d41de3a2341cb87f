/*
 * Shows a device's Hyper-V virtual machines as checkboxes and turns the checked set back into
 * engine properties. Initialize treats the device as online when at least one VM was reported. In
 * that case CreateUiModel lists those VMs, checked according to the saved options; otherwise it
 * rebuilds the list from the saved option values themselves. Setting SelectAll on the model pushes
 * the value to every VM, and GetEngineProps collapses a full selection into a single MACHINE_LIST
 * entry.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Caliburn.Micro;
using CometBackupApi.Models.Comet.UserProfile;
using Bradefen.Core.Extensions;
using DevExpress.Mvvm;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.CometBackup.Views.MainWindow.ShellView.CometBackupDeviceView.ProtectedItemTypeViews.HyperV
{
    public class HyperVProtectedItemViewModel : Screen
    {
        private HyperVProtectedItemModel _protectedItem;
        private System.Action _invokeSave;

        private bool _deviceOnline;


        public HyperVProtectedItemViewModel()
        {
            // Save is enabled only while DeviceOnline is true; the command evaluates this
            // predicate whenever its CanExecute is queried.
            this.SaveCommand = new DelegateCommand(this.Save, () => this.DeviceOnline);
        }

        private void Save()
        {
            this._invokeSave();
        }

        public HyperVProtectedItemViewModel Initialize(List<FilesPathsModel> options,
            List<HyperVMachineInfo> availableHyperVVms, System.Action invokeSave)
        {
            this._invokeSave = invokeSave;
            // A null or empty VM list marks the device offline, which disables saving and switches
            // CreateUiModel to the saved-values path.
            this.DeviceOnline = availableHyperVVms.EmptyIfNull().Any();
            this.CreateUiModel(options, availableHyperVVms);
            return this;
        }

        public bool DeviceOnline
        {
            get => this._deviceOnline;
            set => this.Set(ref this._deviceOnline, value);
        }

        public Dictionary<string, string> GetEngineProps()
        {
            var engineProps = new Dictionary<string, string>();
            var count = 0;
            // A full selection becomes one MACHINE_LIST entry holding FORENSIC_MODE_TRUE, which
            // CreateUiModel recognises on reload. Otherwise keys come from formatting MACHINE_N
            // with a count starting at 0, so two checked VMs give the indices 0 and 1, each mapped
            // to that VM's GUID.
            if (this.ProtectedItem.SelectAll && this.ProtectedItem.AvailableHyperV.All(x => x.IsChecked))
            {
                engineProps.Add(CometBackupWorker.MACHINE_LIST,CometBackupWorker.FORENSIC_MODE_TRUE);
                return engineProps;
            }

            foreach (var item in this.ProtectedItem.AvailableHyperV)
            {
                if (item.IsChecked)
                {
                    engineProps.Add(string.Format(CometBackupWorker.MACHINE_N, count++), item.VmGuid);
                }
            }

            return engineProps;
        }

        private void CreateUiModel(List<FilesPathsModel> options, List<HyperVMachineInfo> hyperVResult)
        {
            if (this.DeviceOnline)
            {
                // Any saved value equal to FORENSIC_MODE_TRUE means everything was selected.
                if (options.Any(x => x.Value == CometBackupWorker.FORENSIC_MODE_TRUE))
                {
                    // The initializer sets SelectAll before AvailableHyperV is assigned, so the
                    // setter's cascade has no items to touch; each VM is therefore created already
                    // checked.
                    this.ProtectedItem = new HyperVProtectedItemModel
                    {
                        SelectAll = true,
                        AvailableHyperV = new ObservableCollection<HyperVVm>(hyperVResult.Select(x =>
                            new HyperVVm
                            {
                                Name = x.Name,
                                VmGuid = x.ID,
                                IsChecked = true
                            }))
                    };
                    return;
                }

                // Otherwise, a VM starts checked when any saved value contains its ID as a
                // substring.
                this.ProtectedItem = new HyperVProtectedItemModel
                {
                    AvailableHyperV = new ObservableCollection<HyperVVm>(hyperVResult.Select(x =>
                        new HyperVVm
                        {
                            Name = x.Name,
                            VmGuid = x.ID,
                            IsChecked = options.Any(y => y.Value.Contains(x.ID))
                        }))
                };
                return;
            }

            // Offline path: each saved value becomes its own checked entry, and the all-VMs marker
            // is shown as resource text instead of its raw value.
            this.ProtectedItem = new HyperVProtectedItemModel
            {
                AvailableHyperV = new ObservableCollection<HyperVVm>(options.Select(x =>
                    new HyperVVm
                    {
                        Name = x.Value == CometBackupWorker.FORENSIC_MODE_TRUE ? Resources.AllHyperVVmsSociable : x.Value,
                        VmGuid = x.Value,
                        IsChecked = true
                    }))
            };

            if (this.ProtectedItem.AvailableHyperV.Any(x => x.VmGuid == CometBackupWorker.FORENSIC_MODE_TRUE))
            {
                // Assigning SelectAll here runs the setter's cascade, which re-checks every entry
                // that was just built.
                this.ProtectedItem.SelectAll = true;
            }
        }

        public HyperVProtectedItemModel ProtectedItem
        {
            get => this._protectedItem;
            set => this.Set(ref this._protectedItem, value);
        }

        public ICommand SaveCommand { get; set; }
    }

    public class HyperVProtectedItemModel : PropertyChangedBase
    {
        private bool _selectAll;

        public bool SelectAll
        {
            get => this._selectAll;
            set
            {
                this.Set(ref this._selectAll, value);
                // The cascade runs on every assignment, so setting SelectAll to false also
                // unchecks every VM.
                this.AvailableHyperV.EmptyIfNull().ForEach(x => x.IsChecked = value);
            }
        }

        public ObservableCollection<HyperVVm> AvailableHyperV { get; set; }
    }

    public class HyperVVm : PropertyChangedBase
    {
        private bool _isChecked;
        public string Name { get; set; }
        public string VmGuid { get; set; }

        public bool IsChecked
        {
            get => this._isChecked;
            set => this.Set(ref this._isChecked, value);
        }
    }
}
