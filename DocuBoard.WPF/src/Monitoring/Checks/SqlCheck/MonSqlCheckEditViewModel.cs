/*
 * Edits an MSSQL monitoring check held in a MonSqlCheckInput. Servers is filled with SQL instance
 * names from the sql server service, and Databases is refilled when the input reports a change to
 * one watched property. A second watched property recomputes DisplayConnectionString, a copy of
 * the connection string with its password part replaced. The create and edit paths both build the
 * input, attach the change handler, await LoadInstances and then set the display string. CanSave
 * checks the fields in a fixed order and leaves the first failure's message in WarningText.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Interfaces.RMMMonitoring;
using DevExpress.Mvvm;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.General;
using DocuBoard.WPF.Views.Monitoring.Checks.Entities.General;
using DocuBoard.WPF.Views.Monitoring.Checks.Entities.Other;
using Zenvirix.MVVM.Util.Interfaces;
using RMM.Checks.Shared.Entities.SqlCheck;
using Newtonsoft.Json;
using System.Windows.Input;
using System;
using beltetra;

namespace DocuBoard.WPF.Views.Monitoring.Checks.SqlCheck
{
    public class MonSqlCheckEditViewModel : MonCheckEditBaseViewModel
    {
        /// <summary>
        /// Every instance loaded by LoadInstances, kept so LoadDatabases can map a chosen server
        /// name back to that instance's I3D.
        /// </summary>
        private readonly List<AssetManagementSQLInstanceDTO> _instances;
        private readonly IMessageManager _messageManager;
        private readonly IAssetManagementSqlServerService _sqlServerService;
        private MonSqlCheckInput _checkInput;
        private BindableCollection<string> _databases;
        private BindableCollection<string> _servers;

        public MonSqlCheckEditViewModel(IAssetManagementSqlServerService sqlServerService, IMessageManager messageManager)
        {
            _sqlServerService = sqlServerService;
            _messageManager = messageManager;

            Servers = new BindableCollection<string>();
            Databases = new BindableCollection<string>();
            _instances = new List<AssetManagementSQLInstanceDTO>();

            PasteCommand = new DelegateCommand(Paste);
        }

        public ICommand PasteCommand { get; }

        public MonSqlCheckInput CheckInput
        {
            get => _checkInput;
            set
            {
                // Also raises a change notice for DisplayConnectionString, but its value is
                // recomputed only in UpdateDisplayConnectionString.
                Set(ref _checkInput, value, iid.va());
                NotifyOfPropertyChange(() => DisplayConnectionString);
            }
        }

        protected override string CheckName => LocalizedStrings.MonSqlCheckEditView_SQLCheck;

        protected override MonCheckInputBase MonCheckInput => CheckInput;
        protected override MonSelfHealingInputBase MonSelfHealInput => null;

        public BindableCollection<string> Servers
        {
            get => _servers;
            set => Set(ref _servers, value, iid.El());
        }

        public BindableCollection<string> Databases
        {
            get => _databases;
            set => Set(ref _databases, value, iid.ccD());
        }

        public string DisplayConnectionString { get; private set; }

        private void Paste()
        {
            // Does nothing without an input; otherwise the clipboard text replaces the whole
            // connection string.
            if (CheckInput != null)
            {
                CheckInput.ConnectionString = Clipboard.GetText();
            }
        }

        protected override async void OnInitCreate()
        {
            // New checks are of type MSSQLv1 and run hourly.
            Check = new MonCheck(MonCheckType.MSSQLv1, MonCheckInterval.Hourly);

            CheckInput = new MonSqlCheckInput();
            CheckInput.PropertyChanged += CheckInputOnPropertyChanged;

            // The display text is set only after all instances have loaded.
            await LoadInstances();

            UpdateDisplayConnectionString();
        }

        public override async void OnInitEdit()
        {
            CheckInput = new MonSqlCheckInput();
            // Saved values are copied in before the handler is attached, so loading them does not
            // fire CheckInputOnPropertyChanged.
            CheckInput.FromRmmEntity(JsonConvert.DeserializeObject<SqlCheckInput>(Check.CheckInput));
            CheckInput.PropertyChanged += CheckInputOnPropertyChanged;

            await LoadInstances();

            UpdateDisplayConnectionString();
        }

        private async void CheckInputOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // One property name reloads the databases, and LoadDatabases reads CheckInput.Server.
            // The other name recomputes the masked display text, and all other names are ignored.
            if (e.PropertyName == iid.BJ())
            {
                await LoadDatabases();
            }
            else if (e.PropertyName == iid.Cqo())
            {
                UpdateDisplayConnectionString();
            }
        }

        private void UpdateDisplayConnectionString()
        {
            DisplayConnectionString = CensorPasswordInConnectionString(CheckInput.ConnectionString);
            NotifyOfPropertyChange(() => DisplayConnectionString);
        }

        /// <summary>
        /// Splits on ';', trims each part and takes the first part that starts with iid.Cqu() (a
        /// case-sensitive match); if none does, the input is returned untouched. Otherwise the
        /// string is rebuilt from iid.Ba(): every part equal to the password part becomes
        /// iid.ccd(), and each other part is appended followed by iid.CNG(). Example: "A; P;" where
        /// P is the password part splits into A, P and an empty part, giving iid.Ba() + A +
        /// iid.CNG() + iid.ccd(), trimmed.
        /// </summary>
        private string CensorPasswordInConnectionString(string connectionString)
        {
            var list = connectionString.Split(';').Select(x => x.Trim()).ToList();
            var password = list.FirstOrDefault(x => x.StartsWith(iid.Cqu()));
            if (password == null)
            {
                return connectionString;
            }

            var conn = iid.Ba();
            foreach (var item in list)
            {   
                // A trailing or doubled ';' leaves empty parts, which would otherwise add a stray
                // separator.
                if(item == string.Empty)
                {
                    continue;
                }

                if (item == password)
                {
                    conn += iid.ccd();
                }
                else
                {
                    conn += $"{item}" + iid.CNG();
                }
            }

            return conn.Trim();
        }

        /// <summary>
        /// Fetches the customer's servers, then each server's instances one after another;
        /// _instances and Servers are only appended to, never cleared here.
        /// </summary>
        private async Task LoadInstances()
        {
            using (this.Loading(LocalizedStrings.MonSqlCheckEditViewModel_LoadInstances_Lade_SQL_Instanzen___))
            {
                var result = await _sqlServerService.GetAllAssetManagementSqlServerByCustomer(customerI3D);
                if (result.IsError)
                {
                    // If the server list fails, an error is shown and the method stops before any
                    // list is changed.
                    _messageManager.ShowError(string.Format(LocalizedStrings.MonSqlCheckEditViewModel_LoadInstances_BeimLadenDerSQLServerIstFolgenderFehlerAufgetreten01, Environment.NewLine, result.Message), iid.Dw(), MessageBoxButton.OK, MessageBoxImage.Hand);

                    return;
                }
                foreach (var server in result.Data)
                {
                    var resultInstance = await _sqlServerService.GetAllAssetManagementSqlInstanceBySqlServer(server.I3D);
                    if (resultInstance.IsError)
                    {
                        // A failed instance lookup skips only that server and moves on to the next
                        // one.
                        continue;
                    }

                    _instances.AddRange(resultInstance.Data);
                    Servers.AddRange(resultInstance.Data.Select(instance => instance.InstanceName));
                }
            }
        }

        private async Task LoadDatabases()
        {
            using (this.Loading(LocalizedStrings.MonSqlCheckEditViewModel_LoadDatabases_Lade_SQL_Datenbanken___))
            {
                // Cleared first, so an unknown server or a failed lookup leaves the list empty
                // rather than stale.
                Databases.Clear();

                // Takes the first instance whose InstanceName equals the chosen server; with no
                // match, nothing is fetched.
                var instance = _instances.FirstOrDefault(instance => instance.InstanceName == CheckInput.Server);

                if (instance == null)
                {
                    return;
                }

                var result = await _sqlServerService.GetAllAssetManagementSqlDatabaseBySqlInstance(instance.I3D);
                if (result.IsError)
                {
                    _messageManager.ShowError(string.Format(LocalizedStrings.MonSqlCheckEditViewModel_LoadDatabases_BeimLadenDerSQLDatenbankenIstFolgenderFehlerAufgetreten01, Environment.NewLine, result.Message), iid.Dw(), MessageBoxButton.OK, MessageBoxImage.Hand);

                    return;
                }

                Databases.AddRange(result.Data.Select(database => database.DatabaseName));
            }
        }

        /// <summary>
        /// With UseConnectionString set, only the connection string is required. Otherwise server
        /// and database are required, plus user name and password unless Windows authentication is
        /// on. The query is required in both cases. Each failure sets its own WarningText and
        /// returns at once, so only the first problem is shown.
        /// </summary>
        protected override bool CanSave()
        {
            if (CheckInput.UseConnectionString)
            {
                if (string.IsNullOrWhiteSpace(CheckInput.ConnectionString))
                {
                    WarningText = LocalizedStrings.MonSqlCheckEditViewModel_CanSave_DerConnectionStringMussBefülltWerden;
                    return false;
                }
            }
            else
            {
                if (string.IsNullOrWhiteSpace(CheckInput.Server))
                {
                    WarningText = LocalizedStrings.MonSqlCheckEditViewModel_CanSave_DerServerMussAngegebenWerden;
                    return false;
                }

                if (string.IsNullOrWhiteSpace(CheckInput.Database))
                {
                    WarningText = LocalizedStrings.MonSqlCheckEditViewModel_CanSave_DieDatenbankMussAngegebenWerden;
                    return false;
                }

                if (!CheckInput.UseWindowsAuthentication)
                {
                    if (string.IsNullOrWhiteSpace(CheckInput.UserName))
                    {
                        WarningText = LocalizedStrings.MonSqlCheckEditViewModel_CanSave_DerUsernameMussAngegebenWerden;
                        return false;
                    }

                    if (string.IsNullOrWhiteSpace(CheckInput.Password))
                    {
                        WarningText = LocalizedStrings.MonSqlCheckEditViewModel_CanSave_DasPasswortMussAngegebenWerden;
                        return false;
                    }
                }
            }

            if (string.IsNullOrWhiteSpace(CheckInput.Query))
            {
                WarningText = LocalizedStrings.MonSqlCheckEditViewModel_CanSave_BitteGebenSieDieSQLQueryEin;
                return false;
            }

            // On success WarningText is reset to iid.Ba().
            WarningText = iid.Ba();
            return true;
        }
    }
}
