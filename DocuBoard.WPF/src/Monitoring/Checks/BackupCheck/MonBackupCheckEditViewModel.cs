/*
 * Backs the edit dialog for a backup monitoring check. It holds a MonBackupCheckInput, filled with
 * defaults on create or from the check's stored JSON on edit. In both cases it loads the
 * customer's backup jobs and the device's protected items before the user picks anything. Job
 * lists are split by product so Veeam and Arcserve choices stay separate, and the chosen Veeam job
 * is written back into the input's JobGuid through SelectedJob. LoadBackupJobs also decides which
 * RMM backup sections are visible, and CanSave validates the input per backup type before saving.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using Caliburn.Micro;
using DevExpress.Mvvm;
using Newtonsoft.Json;
using Bradefen.Data.WebServices.Monitoring;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.RmmBackup;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.Monitoring.Checks.Entities.Backup;
using DocuBoard.WPF.Views.Monitoring.Checks.Entities.General;
using Bradefen.Interfaces.RMMMonitoring;
using Zenvirix.MVVM.Util.Interfaces;
using System.Windows.Input;
using System.Collections.Generic;
using DocuBoard.WPF.Setup;
using Bradefen.Interfaces.Administration.Logins;
using Bradefen.Interfaces.Monitoring.Nable.Assets;
using Bradefen.Interfaces.BL;
using RMM.Checks.Shared.Entities.BackupCheck;

namespace DocuBoard.WPF.Views.Monitoring.Checks.BackupCheck;

public class MonBackupCheckEditViewModel : MonCheckEditBaseViewModel
{
    private MonBackupCheckInput _checkInput;
    private BindableCollection<AssetManagementBackupJobDTO> _veeamJobs;
    private AssetManagementBackupJobDTO _selectedJob;
    private BindableCollection<AssetManagementBackupJobDTO> _arcserveJobs;
    private BindableCollection<ProtectedItemInformationDTO> _rmmBackupProtectedItems;

    private Visibility _rmmBackupOptionsVisibility;
    private Visibility _protectedItemVisibility;

    /// <summary>
    /// The RMM backup license is read once at construction, and LoadBackupJobs uses it only when
    /// the protected-item lookup reports that no RMM backup is configured.
    /// </summary>
    private readonly bool _hasBackupLic;

    public MonBackupCheckEditViewModel()
    {
        // The collections are created up front and afterwards only cleared and refilled, so
        // bindings keep the same instances and GetJobName and LoadBackupJobs never see null lists.
        VeeamJobs = [];
        ArcserveJobs = [];
        RmmBackupProtectedItems = [];

        ClearProtectedItemGuidCommand = new DelegateCommand(ClearProtectedItemGuid);

        // Both RMM sections start visible, and LoadBackupJobs may collapse them once the
        // protected-item lookup returns.
        RmmBackupOptionsVisibility = Visibility.Visible;
        ProtectedItemVisibility = Visibility.Visible;
        _hasBackupLic = IoC.Get<IAuthenticationHandler>().CheckLicense(LicenseGuids.BrimevanRMMBackup);
    }

    public MonBackupCheckInput CheckInput
    {
        get => _checkInput;
        set => Set(ref _checkInput, value);
    }

    protected override string CheckName
    {
        // Example: type VeeamV11 with a JobGuid matching a Veeam job named Nightly yields the
        // localized prefix followed by " - VeeamV11 - Nightly"; an unmatched guid leaves the last
        // part empty.
        get => $"{LocalizedStrings.MonBackupCheckEditViewModel_BackupCheck} - {CheckInput?.BackupCheckType} - {GetJobName()}";
    }

    /// <summary>
    /// Looks up the name in the list that matches the backup type: Veeam jobs by JobGuid, Arcserve
    /// jobs by ArcserveConfiguration.JobId. Any other type, or no input, gives an empty string, and
    /// a guid with no matching job gives null.
    /// </summary>
    private string GetJobName()
    {
        if (CheckInput?.BackupCheckType == BackupCheckType.VeeamV11)
        {
            return VeeamJobs.FirstOrDefault(x => x.JobId == CheckInput?.JobGuid)?.Name;
        }

        if (CheckInput?.BackupCheckType == BackupCheckType.Arcserve)
        {
            return ArcserveJobs.FirstOrDefault(x => x.JobId == CheckInput?.ArcserveConfiguration?.JobId)?.Name;
        }

        return string.Empty;
    }

    public ICommand ClearProtectedItemGuidCommand { get; set; }

    /// <summary>
    /// The base class reads the input through this property, and the null self-healing input means
    /// the backup check supplies none.
    /// </summary>
    protected override MonCheckInputBase MonCheckInput => CheckInput;
    protected override MonSelfHealingInputBase MonSelfHealInput => null;

    public BindableCollection<AssetManagementBackupJobDTO> VeeamJobs
    {
        get => _veeamJobs;
        set => Set(ref _veeamJobs, value);
    }

    public BindableCollection<AssetManagementBackupJobDTO> ArcserveJobs
    {
        get => _arcserveJobs;
        set => Set(ref _arcserveJobs, value);
    }

    public BindableCollection<ProtectedItemInformationDTO> RmmBackupProtectedItems
    {
        get => _rmmBackupProtectedItems;
        set => Set(ref _rmmBackupProtectedItems, value);
    }

    public AssetManagementBackupJobDTO SelectedJob
    {
        get => _selectedJob;
        set
        {
            // Setting a job also raises CheckName so the displayed name follows the selection, and
            // copies its JobId into the input; clearing the selection sets JobGuid to null.
            // CheckInput must already be assigned.
            Set(ref _selectedJob, value);
            NotifyOfPropertyChange(() => CheckName);
            CheckInput.JobGuid = SelectedJob?.JobId;
        }
    }

    public Visibility RmmBackupOptionsVisibility
    {
        get => _rmmBackupOptionsVisibility;
        set => Set(ref _rmmBackupOptionsVisibility, value);
    }

    public Visibility ProtectedItemVisibility
    {
        get => _protectedItemVisibility;
        set => Set(ref _protectedItemVisibility, value);
    }

    protected override async void OnInitCreate()
    {
        // New checks default to the backup type with a Daily1H interval and a 14-day retroactive
        // history window for RMM backup.
        Check = new MonCheck(MonCheckType.Backup, MonCheckInterval.Daily1H);
        CheckInput = new MonBackupCheckInput
        {
            RmmBackupCheckConfiguration = new MonRmmBackupCheckInput
            {
                CheckHistoryRetroactiveInDays = 14
            }
        };
        // Jobs are loaded before preselecting, so the first Veeam job becomes the default; when
        // there are none, SelectedJob is null and JobGuid stays null.
        await LoadBackupJobs();
        SelectedJob = VeeamJobs.FirstOrDefault();
    }

    public override async void OnInitEdit()
    {
        CheckInput = new MonBackupCheckInput();
        // The stored JSON is deserialized into the shared BackupCheckInput entity and mapped into
        // a fresh view-model input, replacing any earlier one.
        CheckInput.FromRmmEntity(JsonConvert.DeserializeObject<BackupCheckInput>(Check.CheckInput));
        string guid = CheckInput.JobGuid;
        await LoadBackupJobs();
        // Only a stored guid reselects a job. If that job is no longer listed, the first Veeam job
        // is chosen instead, overwriting JobGuid. Without a guid or without Veeam jobs, the input
        // is left as loaded.
        if (VeeamJobs.Any() && !string.IsNullOrWhiteSpace(guid))
        {
            SelectedJob = VeeamJobs.FirstOrDefault(job => job.JobId == guid) ?? VeeamJobs.First();
        }
    }

    /// <summary>
    /// Fills the job lists for customerI3D and the protected items for deviceI3D, both ids coming
    /// from the base class.
    /// </summary>
    private async Task LoadBackupJobs()
    {
        DocuBoard.Common.Helper.Result<List<AssetManagementBackupJobDTO>> backupJobResult =
            await IoC.Get<IAssetManagementBackupJobService>().GetAllAssetManagementBackupJobCustomerIdAsync(customerI3D);
        // On failure the error is shown and nothing is reloaded, so the lists, protected items and
        // visibility keep their earlier state.
        if (backupJobResult.IsError)
        {
            IoC.Get<IMessageManager>().ShowError(
                string.Format(LocalizedStrings.MonBackupCheckEditViewModel_LoadBackupJobs_BeimLadenDerBackupsIstFolgenderFehlerAufgetreten01, Environment.NewLine,
                    backupJobResult.Message), LocalizedStrings.Error, MessageBoxButton.OK, MessageBoxImage.Error);
            return;
        }

        // Jobs of any other product are dropped.
        VeeamJobs.Clear();
        VeeamJobs.AddRange(backupJobResult.Data.Where(x => x.Product == BackupProduct.Veeam));

        ArcserveJobs.Clear();
        ArcserveJobs.AddRange(backupJobResult.Data.Where(x => x.Product == BackupProduct.Arcserve));

        DocuBoard.Common.Helper.Result<List<ProtectedItemInformationDTO>> rmmBackupProtectedItems = await IoC.Get<IAssetManagementBackupJobService>().GetProtectedItemInformation(deviceI3D);

        // A missing RMM backup configuration is not reported as an error, and the branches below
        // choose visibility instead. Any other failure shows the error and hides both sections.
        if (rmmBackupProtectedItems.IsError)
        {
            if (rmmBackupProtectedItems.ExitCode != DefaultMessageCodes.NoRmmBackupConfigured)
            {
                IoC.Get<IMessageManager>().ShowError(
                    string.Format(LocalizedStrings.MonBackupCheckEditViewModel_LoadBackupJobs_BeimLadenDerBackupsIstFolgenderFehlerAufgetreten01, Environment.NewLine,
                        rmmBackupProtectedItems.Message), LocalizedStrings.Error, MessageBoxButton.OK, MessageBoxImage.Error);
                RmmBackupOptionsVisibility = Visibility.Collapsed;
                ProtectedItemVisibility = Visibility.Collapsed;
                return;
            }

            // Example, with no configuration reported and the license held: a device id above zero
            // hides both sections, while zero keeps the options visible but hides the
            // protected-item picker. Without the license both are hidden.
            if (!_hasBackupLic)
            {
                RmmBackupOptionsVisibility = Visibility.Collapsed;
                ProtectedItemVisibility = Visibility.Collapsed;
                return;
            }

            if (rmmBackupProtectedItems.ExitCode == DefaultMessageCodes.NoRmmBackupConfigured && deviceI3D > 0)
            {
                RmmBackupOptionsVisibility = Visibility.Collapsed;
                ProtectedItemVisibility = Visibility.Collapsed;
                return;
            }

            if (rmmBackupProtectedItems.ExitCode == DefaultMessageCodes.NoRmmBackupConfigured && deviceI3D == 0)
            {
                RmmBackupOptionsVisibility = Visibility.Visible;
                ProtectedItemVisibility = Visibility.Collapsed;
                return;
            }


        }

        // Reached when the lookup succeeds, and refreshes the list in place.
        RmmBackupProtectedItems.Clear();
        RmmBackupProtectedItems.AddRange(rmmBackupProtectedItems.Data);
    }

    private void ClearProtectedItemGuid()
    {
        // Sets an empty string rather than null.
        CheckInput.RmmBackupCheckConfiguration.ProtectedItemGuid = string.Empty;
    }

    /// <summary>
    /// Checks run in order, and the first failure sets WarningText and stops, so an Arcserve input
    /// missing both server and database reports only the server. SQL credentials are required only
    /// for Veeam or Arcserve without integrated security. A pass clears WarningText.
    /// </summary>
    protected override bool CanSave()
    {
        if (string.IsNullOrWhiteSpace(CheckInput.ArcserveConfiguration.SQLServer) && CheckInput.BackupCheckType == BackupCheckType.Arcserve)
        {
            WarningText = LocalizedStrings.MonSqlCheckEditViewModel_CanSave_DerServerMussAngegebenWerden;
            return false;
        }
        if (string.IsNullOrWhiteSpace(CheckInput.ArcserveConfiguration.Database) && CheckInput.BackupCheckType == BackupCheckType.Arcserve)
        {
            WarningText = LocalizedStrings.MonSqlCheckEditViewModel_CanSave_DieDatenbankMussAngegebenWerden;
            return false;
        }
        if (string.IsNullOrWhiteSpace(CheckInput.JobGuid) && CheckInput.BackupCheckType == BackupCheckType.VeeamV11)
        {
            WarningText = LocalizedStrings.MonBackupCheckEditViewModel_CanSave_DieJobGUIDMussBefülltSein;
            return false;
        }

        if (string.IsNullOrWhiteSpace(CheckInput?.ArcserveConfiguration?.JobId) && CheckInput.BackupCheckType == BackupCheckType.Arcserve)
        {
            WarningText = LocalizedStrings.MonBackupCheckEditViewModel_CanSave_DieJobGUIDMussBefülltSein;
            return false;
        }

        if (!CheckInput.UseIntegratedSecurity)
        {
            if (CheckInput.BackupCheckType == BackupCheckType.VeeamV11 || CheckInput.BackupCheckType == BackupCheckType.Arcserve )
            {
                if (string.IsNullOrWhiteSpace(CheckInput.SqlUsername))
                {
                    WarningText = LocalizedStrings.MonBackupCheckEditViewModel_CanSave_DerSQLBenutzerMussAngegebenWerden;
                    return false;
                }
                if (string.IsNullOrWhiteSpace(CheckInput.SqlPassword))
                {
                    WarningText = LocalizedStrings.MonBackupCheckEditViewModel_CanSave_DasSQLPasswortMussGesetztSein;
                    return false;
                }
            }
        }

        WarningText = string.Empty;
        return true;
    }
}
