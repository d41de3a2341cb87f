/*
 * Vault picker dialog. It turns the destination dictionary into rows keyed by Guid and named by
 * each destination's description. On SelectVaultCommand it passes the chosen row's Guid to the
 * caller's callback and closes with a true result.
 */
using Caliburn.Micro;
using CometBackupApi.Models.Comet.DestinationConfigModels;
using DevExpress.Mvvm;
using DocuBoard.WPF.Views.CometBackup.Helper;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Bradefen.Core.Extensions;

namespace DocuBoard.WPF.Views.CometBackup.Views.MainWindow.ShellView.CometBackupDeviceView.VaultManagement
{
    public sealed class SelectVaultViewModel : Screen
    {
        #region Constructors

        public SelectVaultViewModel(Dictionary<string, DestinationConfig> vaults, Action<string> selectVault)
        {
            _selectVault = selectVault;
            DisplayName = Captions.SelectVault;
            // Rows keep the dictionary's enumeration order; no sorting is applied.
            Vaults = vaults.Select(x => new SelectVaultModel
            {
                Guid = x.Key,
                Name = x.Value.Description
            }).ToObservableCollection();
            SelectVaultCommand = new DelegateCommand(SelectVault);
        }

        #endregion

        #region Methods

        #region Private Methods

        private readonly Action<string> _selectVault;

        private void SelectVault()
        {
            // Precondition: the view must have set SelectedVault, because its Guid is read even
            // when the callback is null.
            _selectVault?.Invoke(SelectedVault.Guid);
            // The close task is not awaited, so this method returns before the dialog has finished
            // closing.
            TryCloseAsync(true);
        }

        #endregion

        #region Public Methods

        public ICommand SelectVaultCommand { get; set; }
        public SelectVaultModel SelectedVault { get; set; }
        public System.Collections.ObjectModel.ObservableCollection<SelectVaultModel> Vaults { get; set; }

        #endregion

        #endregion
    }
}
