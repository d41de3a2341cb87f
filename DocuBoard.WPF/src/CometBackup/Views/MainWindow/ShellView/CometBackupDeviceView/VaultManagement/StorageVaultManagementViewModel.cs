/*
 * Edits the storage vaults held in a destination dictionary and writes changes back only when the
 * user saves. The constructor turns every destination whose type is not 1000 into a VaultModel,
 * sorts the rows by name and selects the first. Remove only records the guid and drops the row.
 * Save applies the recorded removals, copies changed rows onto existing destinations or adds new
 * ones, hands the dictionary and the new guids to the save callback, then closes. The dictionary
 * passed in is the one Save modifies.
 */
using Caliburn.Micro;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using CometBackupApi.Models.Comet.DestinationConfigModels;
using DevExpress.Mvvm;
using DocuBoard.WPF.Extensions;
using DocuBoard.WPF.Views.CometBackup.Helper;
using Bradefen.Core.Extensions;
using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.CometBackup.Views.MainWindow.ShellView.CometBackupDeviceView.VaultManagement
{
    public sealed class StorageVaultManagementViewModel : Screen
    {
        #region Constructors

        public StorageVaultManagementViewModel(Dictionary<string, DestinationConfig> destinations, Action<Dictionary<string, DestinationConfig>, List<string>> saveAction)
        {
            _destinations = destinations;
            _saveAction = saveAction;
            DisplayName = Captions.StorageVaults;
            // Each remaining value is cast to LocalDestinationLocation, so at runtime every
            // destination other than type 1000 must be one, or the cast throws. TrackChanges is
            // set first in the initializer, so the later property sets do not mark rows Changed.
            // The two password flags are opposites: a stored password can be cleared but not
            // edited, and an empty one can be edited.
            Vaults = destinations.Where(x => x.Value.DestinationType != 1000).Select(x =>
                new VaultModel
                {
                    TrackChanges = false,
                    Guid = x.Key,
                    Name = x.Value.Description,
                    SharePath = ((LocalDestinationLocation)x.Value).LocalcopyPath,
                    Username = ((LocalDestinationLocation)x.Value).LocalcopyWinSMBUsername,
                    Password = ((LocalDestinationLocation)x.Value).LocalcopyWinSMBPassword,
                    CanClearPassword = !string.IsNullOrWhiteSpace(((LocalDestinationLocation)x.Value).LocalcopyWinSMBPassword),
                    CanEditPassword = string.IsNullOrWhiteSpace(((LocalDestinationLocation)x.Value).LocalcopyWinSMBPassword)
                }).OrderBy(x => x.Name).ToObservableCollection();
            // Tracking is switched on only after loading. From here, editing the name, path,
            // username or password marks a row Changed. With no destinations, nothing is selected.
            if (Vaults.Any())
            {
                SelectedVault = Vaults.First();
                Vaults.ForEach(x => { x.TrackChanges = true; });
            }
            ClearPasswordCommand = new DelegateCommand(ClearPassword);
            AddVaultCommand = new DelegateCommand(AddVault);
            SaveCommand = new DelegateCommand(Save);
            RemoveVaultCommand = new DelegateCommand(Remove);
        }

        #endregion

        #region Methods

        #region Private Methods

        private readonly Dictionary<string, DestinationConfig> _destinations;
        private readonly Action<Dictionary<string, DestinationConfig>, List<string>> _saveAction;
        /// <summary>
        /// Guids queued for deletion; they pile up across several Remove calls.
        /// </summary>
        private readonly List<string> _removedVaults = new List<string>();

        private void Remove()
        {
            // Without a selection the command does nothing.
            if (SelectedVault == null) return;
            var result = IoC.Get<IMessageManager>().Show(Texts.REMOVE_STORAGE_VAULT, Captions.StorageVaults, MessageBoxButton.YesNo, MessageBoxImage.Question);
            // Any answer other than Yes cancels the removal.
            if (result != MessageBoxResult.Yes) return;
            // The entry is removed from the dictionary only on Save. Closing without
            // saving leaves the caller's dictionary unaltered.
            _removedVaults.Add(SelectedVault.Guid);
            Vaults.Remove(SelectedVault);
        }

        private void Save()
        {
            var newVaults = new List<string>();
            // Removals run first. A guid missing from the dictionary, such as a vault added and
            // removed in the same session, makes Dictionary.Remove return false and is skipped.
            _removedVaults.ForEach(g => _destinations.Remove(g));
            // Only rows with Changed set are written; unedited rows leave their destinations as
            // they were.
            foreach (var v in Vaults.Where(x => x.Changed))
            {
                // When the guid is missing, FirstOrDefault over the dictionary yields a default
                // KeyValuePair whose Value is null, which routes the row to the add branch.
                var existingDest = _destinations.FirstOrDefault(x => x.Key == v.Guid);
                if (existingDest.Value != null)
                {
                    // Existing destinations are updated in place through the same
                    // LocalDestinationLocation cast used when loading.
                    existingDest.Value.Description = v.Name;
                    ((LocalDestinationLocation)existingDest.Value).LocalcopyPath = v.SharePath;
                    ((LocalDestinationLocation)existingDest.Value).LocalcopyWinSMBUsername = v.Username;
                    ((LocalDestinationLocation)existingDest.Value).LocalcopyWinSMBPassword = v.Password;
                }
                else
                {
                    // Only guids created in this session land here; the list goes to the callback
                    // alongside the dictionary.
                    newVaults.Add(v.Guid);
                    // New entries get type 1002, and their create and modify times come from two
                    // separate reads of the local clock.
                    _destinations.Add(v.Guid, new DestinationConfig
                    {
                        Description = v.Name,
                        DestinationType = 1002,
                        LocalcopyPath = v.SharePath,
                        EncryptionKeyEncryptionMethod = 0,
                        CreateTime = (int)DateTime.Now.DateTimeToUnixTimeStamp(),
                        ModifyTime = (int)DateTime.Now.DateTimeToUnixTimeStamp(),
                        LocalcopyWinSMBUsername = v.Username,
                        LocalcopyWinSMBPassword = v.Password
                    });
                }
            }
            // The callback receives the same dictionary object that was passed in, now modified.
            _saveAction?.Invoke(_destinations, newVaults);
            // Not awaited; closing starts after the callback returns.
            TryCloseAsync();
        }

        private void AddVault()
        {
            // New rows start with tracking on and Changed already true, so Save adds them even if
            // never edited. The Guid generated here becomes the dictionary key.
            Vaults.Add(new VaultModel
            {
                TrackChanges = true,
                Guid = System.Guid.NewGuid().ToString(),
                Changed = true,
                Name = Captions.NewStorage + DateTime.Now.ToShortDateString() + Strings.OpeningParenthesis + Strings.NewParentheses + Strings.ClosingParenthesis,
                CanEditPassword = true
            });
        }

        private void ClearPassword()
        {
            // Requires a selection. Setting the empty string marks the row Changed, and the flags
            // swap so a new password can be typed.
            SelectedVault.Password = Strings.EmptyString;
            SelectedVault.CanClearPassword = false;
            SelectedVault.CanEditPassword = true;
        }

        #endregion

        #region Public Methods

        public ICommand ClearPasswordCommand { get; set; }
        public ICommand AddVaultCommand { get; set; }
        public ICommand SaveCommand { get; set; }
        public ICommand RemoveVaultCommand { get; set; }
        public VaultModel SelectedVault
        {
            get => _selectedVault;
            set => Set(ref _selectedVault, value);
        }

        public ObservableCollection<VaultModel> Vaults
        {
            get => _vaults;
            set => Set(ref _vaults, value);
        }

        #endregion

        #region Properties

        private ObservableCollection<VaultModel> _vaults;
        private VaultModel _selectedVault;

        #endregion

        #endregion
    }
}
