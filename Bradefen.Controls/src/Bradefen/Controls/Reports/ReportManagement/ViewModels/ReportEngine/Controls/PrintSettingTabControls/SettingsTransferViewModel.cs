/*
 * View model that copies or deletes saved print settings. Init fills the user drop-down: users
 * with a given app right see all active employees and may delete, while everyone else sees only
 * themselves. Init then loads the settings list. Start confirms the chosen action and runs it on
 * the selected settings; after each successful copy or delete the list is reloaded and
 * RefreshComplett receives the affected IDs. The async methods are async void and are not awaited,
 * so each one finishes on its own after its caller has returned.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Bradefen.Controls.Resources;
using TaldaLia.Bradefen.WebServices.Entities;
using Bradefen.Controls.Reports.ReportManagement.Interfaces;
using Bradefen.Controls.Reports.ReportManagement.ViewModels.ReportEngine.Items;
using Bradefen.Core.Extensions;
using DevExpress.Mvvm;
using Bradefen.Data.Entities.ReportEngine;
using Bradefen.Data.WebServices.Administration;
using Bradefen.Data.WebServices.Administration.Employees;
using Bradefen.Interfaces.BL;

namespace Bradefen.Controls.Reports.ReportManagement.ViewModels.ReportEngine.Controls.PrintSettingTabControls
{
    public class SettingsTransferViewModel : BindableBase
    {
        #region vars

        private readonly IReportManagementConnector _connector;

        private readonly IReportManagementConnectorDialogs _connectorDialogs;

        /// <summary>
        /// Copy is the default mode; IsCopy and IsDelete are separate flags, so both can be on at
        /// once.
        /// </summary>
        private bool _isCopy = true;

        private bool _isDelete;
        private bool _isDeleteEnabled;

        /// <summary>
        /// Callback for the owner; it receives the I3D values of the settings that were just copied
        /// or deleted.
        /// </summary>
        public Action<List<int>> RefreshComplett;

        private ObservableCollection<ReportSettingsListDTO> _settingsList;

        private List<KeyValuePair<int, string>> _userList;

        private KeyValuePair<int, string> _selectedUser;

        public ICommand cmdStart { get; }

        #endregion

        #region Konstruktor

        public SettingsTransferViewModel(IReportManagementConnector connector, IReportManagementConnectorDialogs connectorDialogs)
        {
            _connector = connector;
            _connectorDialogs = connectorDialogs;
            cmdStart = new DelegateCommand(Start);

            SelectedSettingsList = new ObservableCollection<ReportSettingsListDTO>();

            // Init is async void, so the constructor returns before the users and settings are
            // loaded.
            Init();
        }

        public async void Init() 
        {
            UserList = new List<KeyValuePair<int, string>>();

            var result = await _connector.CurrentUserAppRights();
            // One fixed app-right ID decides between the admin branch and the single-user branch.
            if (result.Any(f => f.I3D == 20800041))
            {
                var employeesResult = await _connector.GetActiveEmployees();
                // Employees are sorted by full name, so for admins the preselected first entry is
                // the name that comes first alphabetically.
                foreach (var employeeListDTO in employeesResult.ToList().OrderBy(f => f.FullName))
                {
                    UserList.Add(new KeyValuePair<int, string>(employeeListDTO.I3D, employeeListDTO.FullName));
                }
                // drop down enabled
                IsDeleteEnabled = true; // Löschfunktion aus dem Drop Down nur für Admins
            }
            else
            {
                var user = await _connector.GetCurrenUser();
                UserList.Add(new KeyValuePair<int, string>(user.I3D, user.FullName));
                IsDeleteEnabled = false; // Löschfunktion aus dem Drop Down nur für Admins
            }

            // A new instance so the bound drop-down picks up the loaded entries.
            UserList = new List<KeyValuePair<int, string>>(UserList);

            // If the list is empty, SelectedUser stays at its default with Key 0.
            if (UserList.Count > 0)
            {
                SelectedUser = UserList[0];
            }
            // Loading the settings list is started here and not awaited.
            LoadPrinterSettingsAsync();
        }
        #endregion

        #region Properties

        /// <summary>
        /// Starts empty; Start reads both its count and its items, so the selection must be filled
        /// in before the command runs.
        /// </summary>
        public ObservableCollection<ReportSettingsListDTO> SelectedSettingsList { get; set; }

        public ObservableCollection<ReportSettingsListDTO> SettingsList
        {
            get => _settingsList;
            set => SetProperty(ref _settingsList, value);
        }
        public List<KeyValuePair<int, string>> UserList
        {
            get => _userList;
            set => SetProperty(ref _userList, value);
        }
        /// <summary>
        /// Changes to these raise PropertyChanged.
        /// </summary>
        public KeyValuePair<int, string> SelectedUser
        {
            get => _selectedUser;
            set => SetProperty(ref _selectedUser, value);
        }

        public bool IsDelete
        {
            get => _isDelete;
            set => SetProperty(ref _isDelete, value, () => IsDelete);
        }
        public bool IsDeleteEnabled
        {
            get => _isDeleteEnabled;
            set => SetProperty(ref _isDeleteEnabled, value, () => IsDeleteEnabled);
        }
        public bool IsCopy
        {
            get => _isCopy;
            set => SetProperty(ref _isCopy, value, () => IsCopy);
        }

        #endregion

        #region Methoden

        /// <summary>
        /// An empty selection does nothing. If both flags are set, the copy prompt comes first and
        /// then the delete prompt; each needs its own confirmation.
        /// </summary>
        private void Start()
        {
            if (SelectedSettingsList.Count == 0)
            {
                return;
            }

            // Kopieren
            if (IsCopy)
            {
                // The copy goes ahead only when the dialog returns 0, which matches the first
                // listed button, Kopieren; Abbrechen or closing the dialog skips it.
                if (_connectorDialogs.ShowMessageBox(LocalizedStrings.SettingsTransferViewModel_Start_Kopie, String.Format(LocalizedStrings.SettingsTransferViewModel_Start_SelektierteKopieren0, SelectedSettingsList.Count),
                    new[] { LocalizedStrings.MainReportWindow_Kopieren, LocalizedStrings.Abbrechen }) == 0)
                {
                    // Not awaited, so a delete prompt can appear while the copy is still running.
                    CopyPrinterSettingAsync();
                }
            }

            // Löschen
            if (IsDelete)
            {
                if (_connectorDialogs.ShowMessageBox(LocalizedStrings.Löschen, String.Format(LocalizedStrings.SelektierteLöschen0, SelectedSettingsList.Count),
                    new[] { LocalizedStrings.Löschen, LocalizedStrings.Abbrechen }) == 0)
                {
                    DeletePrinterSettingAsync();
                }
            }
        }

        /// <summary>
        /// Kopiert die selektierten ReportEinstellungen zum ausgewählten User
        /// </summary>
        private async void CopyPrinterSettingAsync()
        {
            // The IDs are taken before the await, so the callback gets exactly the settings that
            // were sent, even if the selection changes in the meantime.
            var IDs = SelectedSettingsList.Select(f => f.I3D).ToList();

            // The target is the user ID from the drop-down entry.
            var result = await _connector.CopyPrinterSetting(IDs, SelectedUser.Key);

            if (result.Status == ResultStatus.Error)
            {
                _connectorDialogs.ShowMessageBox(LocalizedStrings.SettingsTransferViewModel_CopyPrinterSettingAsync_Druckeinstellungen,
                    String.Format(LocalizedStrings.SettingsTransferViewModel_CopyPrinterSettingAsync_FehlerBeimKopierenDerDruckeinstellungen01, Environment.NewLine, result.Message),
                    new[] {LocalizedStrings.SettingsTransferViewModel_CopyPrinterSettingAsync_Ok});
                // On failure nothing is reloaded and RefreshComplett is not called.
                return;
            }

            LoadPrinterSettingsAsync();
            RefreshComplett?.Invoke(IDs);
        }

        private async void DeletePrinterSettingAsync()
        {
            // As with copying, the IDs are taken before the await and passed on to
            // RefreshComplett.
            var IDs = SelectedSettingsList.Select(f => f.I3D).ToList();

            var result = await _connector.DeletePrintSettings(0, 0, IDs); //kann 0 sein, da die CustomUserID bereits in den SelectedSettingslist gefüllt wurde

            if (result.Status == ResultStatus.Error)
            {
                _connectorDialogs.ShowMessageBox(LocalizedStrings.SettingsTransferViewModel_CopyPrinterSettingAsync_Druckeinstellungen,
                    String.Format(LocalizedStrings.SettingsTransferViewModel_DeletePrinterSettingAsync_FehlerBeimLöschenDerDruckeinstellungen01, Environment.NewLine, result.Message),
                    new[] {LocalizedStrings.SettingsTransferViewModel_CopyPrinterSettingAsync_Ok});
                // On failure the list and the owner are left as they were.
                return;
            }

            LoadPrinterSettingsAsync();
            RefreshComplett?.Invoke(IDs);
        }

        private async void LoadPrinterSettingsAsync()
        {
            var result = await _connector.LoadPrintSettingsList();

            if (result.Status == ResultStatus.Error)
            {
                _connectorDialogs.ShowMessageBox(LocalizedStrings.SettingsTransferViewModel_LoadPrinterSettingsAsync_FehlerBeimLadenDerEinstellungen,
                    result.Message,
                    new[] {LocalizedStrings.SettingsTransferViewModel_CopyPrinterSettingAsync_Ok});
                return;
            }

            // A new collection replaces the old one, so the SettingsList binding gets a change
            // notification.
            SettingsList = result.Data.ToObservableCollection();
        }

        #endregion
    }
}
