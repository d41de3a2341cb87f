/*
 * A wizard page that sets up a scheduled inventory task and, once domain credentials arrive from
 * another page, makes sure the local RIVERScan Windows service is current. Other pages push the
 * customer, the actions to run and the domain login through OnOtherPagePushData. A domain login
 * starts CheckService, which compares the installed service file version with the one beside the
 * running application and, on any mismatch, stops, uninstalls, re-copies, reinstalls and restarts
 * the service. BeforeNextPage stores the task with the collected actions unless only an immediate
 * inventory was chosen. The ScheduledTask property must be set by Initialize before OncePerDay or
 * NoEndDate are assigned, because both setters write into it.
 */
namespace DocuBoard.WPF.Views.VariableWizard.WizardPages.Inventory.Scheduler;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Principal;
using System.ServiceProcess;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media.Imaging;
using BL.VariableWizard;
using BL.VariableWizard.WizardData;
using BL.VariableWizard.WizardData.AdministratorLogin;
using BL.VariableWizard.WizardData.Deployment;
using Castle.Core;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.ScheduledTask;
using DocuBoard.Common.Helper;
using Common.Utilities;
using Contracts.Inventory.Contracts;
using DevExpress.Mvvm.Native;
using Views.ScheduledTasks.Entities;
using Views.ScheduledTasks.Logic;
using Extensions.Enum.ScheduledTask;
using Implementations.LocalInformationStorage;
using DocuBoard.Inventory.Common;
using Logging;
using Newtonsoft.Json;
using Resources;
using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Util.Extensions;
using ServiceController = System.ServiceProcess.ServiceController;
using ServiceInstaller = Common.Utilities.ServiceInstaller;
using Bradefen.Interfaces.ScheduledTask;

/// <summary>
/// Holds one ScheduledTask whose property changes keep ProsaText current, and pushes a
/// SkipExecutingInventory to other pages whenever InventoryType changes.
/// </summary>
public class ScheduledInventoryViewModel : VariableWizardPage
{
    #region Private

    private readonly IMessageManager _messageManager;
    private readonly IScheduledTaskService _scheduledTaskService;

    private bool _addTaskIsSelected;
    /// <summary>
    /// Credentials from the domain login page; the impersonation and service install steps build
    /// the account as Domain\Username from them.
    /// </summary>
    private InventoryWizardPageDomainLoginSelected _domainLoginData;
    private InventoryType _inventoryType;
    private Dictionary<InventoryType, string> _inventoryTypes;
    private bool _noEndDate;
    private Visibility _normalSelectionVisibility;
    private bool _oncePerDay;
    private string _prosaText;
    private ScheduledTask _scheduledTask;
    private Dictionary<ScheduledTaskFrequency, string> _scheduledTaskFrequencies;
    private Dictionary<ScheduledTaskIntervall, string> _scheduledTaskIntervalls;
    /// <summary>
    /// Collects the end actions from every WizardActionsToRunData push; entries are appended, so
    /// repeated pushes add them again.
    /// </summary>
    private readonly WizardActionsToRunData _actionsToRun = new(new List<VariableWizardEndAction>());
    #endregion

    public ScheduledInventoryViewModel(IScheduledTaskService scheduledTaskService, IMessageManager messageManager) : base(new BitmapImage(ResourceLinks.Time), LocalizedStrings.ScheduledInventoryViewModel_ScheduledInventoryViewModel_Zeitplanung)
    {
        _scheduledTaskService = scheduledTaskService;
        _messageManager = messageManager;

        // Each enum value maps to its readable text, giving the page's selection lists a value and
        // a caption.
        InventoryTypes = Enum.GetValues(typeof(InventoryType)).Cast<InventoryType>().ToDictionary(x => x, f => f.GetReadableString());
        ScheduledTaskFrequencies =
            Enum.GetValues(typeof(ScheduledTaskFrequency)).Cast<ScheduledTaskFrequency>().ToDictionary(x => x, f => f.GetReadableString());
        ScheduledTaskIntervalls = Enum.GetValues(typeof(ScheduledTaskIntervall)).Cast<ScheduledTaskIntervall>().ToDictionary(x => x, f => f.GetReadableString());


        // Runs last so the dictionaries exist before the task and the default selections are set.
        Initialize();
    }

    public string ProsaText
    {
        get => _prosaText;
        // Only UpdateProsaText sets this, so the text always follows the current task and
        // OncePerDay.
        private set
        {
            _prosaText = value;
            NotifyOfPropertyChange();
        }
    }

    [DoNotWire]
    public ScheduledTask ScheduledTask
    {
        get => _scheduledTask;
        set
        {
            _scheduledTask = value;
            NotifyOfPropertyChange();
        }
    }

    public bool OncePerDay
    {
        get => _oncePerDay;
        set
        {
            _oncePerDay = value;

            // Once per day means no daily end time; otherwise the task runs until 23:59:59 each
            // day.
            if (_oncePerDay)
            {
                ScheduledTask.DailyEndTime = null;
            }
            else
            {
                ScheduledTask.DailyEndTime = new TimeSpan(23, 59, 59);
            }

            NotifyOfPropertyChange();
        }
    }

    public bool NoEndDate
    {
        get => _noEndDate;
        set
        {
            _noEndDate = value;

            // Only true clears EndDate; setting false keeps whatever EndDate the task already
            // holds.
            if (_noEndDate)
            {
                ScheduledTask.EndDate = null;
            }

            NotifyOfPropertyChange();
        }
    }


    public InventoryType InventoryType
    {
        get => _inventoryType;
        set
        {
            _inventoryType = value;


            // Other pages learn whether to skip the immediate run: Skip is true only for
            // InventoryDelayed, the only type that runs no inventory now.
            PushData(new SkipExecutingInventory
            {
                Skip = InventoryType == InventoryType.InventoryDelayed
            });

            NotifyOfPropertyChange();
        }
    }

    public Dictionary<InventoryType, string> InventoryTypes
    {
        get => _inventoryTypes;
        set
        {
            _inventoryTypes = value;
            NotifyOfPropertyChange();
        }
    }

    public Dictionary<ScheduledTaskFrequency, string> ScheduledTaskFrequencies
    {
        get => _scheduledTaskFrequencies;
        set
        {
            _scheduledTaskFrequencies = value;
            NotifyOfPropertyChange();
        }
    }

    public Dictionary<ScheduledTaskIntervall, string> ScheduledTaskIntervalls
    {
        get => _scheduledTaskIntervalls;
        set
        {
            _scheduledTaskIntervalls = value;
            NotifyOfPropertyChange();
        }
    }

    public Visibility NormalSelectionVisibility
    {
        get => _normalSelectionVisibility;
        set
        {
            _normalSelectionVisibility = value;

            // The two panels are shown alternately: Collapsed shows the agent panel, while Visible
            // or Hidden collapses it.
            if (_normalSelectionVisibility == Visibility.Collapsed)
            {
                AgentInstallationSelectionVisibility = Visibility.Visible;
            }
            else
            {
                AgentInstallationSelectionVisibility = Visibility.Collapsed;
            }

            NotifyOfPropertyChange();
            // AgentInstallationSelectionVisibility has a private auto-property setter with no
            // notification of its own, so it is announced here.
            NotifyOfPropertyChange(() => AgentInstallationSelectionVisibility);
        }
    }

    public Visibility AgentInstallationSelectionVisibility { get; private set; }

    public bool AddTaskIsSelected
    {
        get => _addTaskIsSelected;
        set
        {
            _addTaskIsSelected = value;
            // Selecting the add-task option gives InventoryNowAndDelayed, and clearing it gives
            // InventoryNow, so Skip stays false on this path.
            if (_addTaskIsSelected)
            {
                InventoryType = InventoryType.InventoryNowAndDelayed;
            }
            else
            {
                InventoryType = InventoryType.InventoryNow;
            }

            NotifyOfPropertyChange();
        }
    }

    /// <summary>
    /// Builds a fresh inventory task for this machine, subscribes to it before the first text
    /// update, then sets the defaults. NoEndDate is set after the task exists because its setter
    /// clears EndDate on it.
    /// </summary>
    public void Initialize()
    {
        ScheduledTask = new ScheduledTask(ScheduledTaskType.Inventory, -2, Environment.MachineName);
        ScheduledTask.PropertyChanged += ScheduledTaskOnPropertyChanged;
        UpdateProsaText();

        NoEndDate = true;
        NormalSelectionVisibility = Visibility.Visible;
    }

    /// <summary>
    /// Switches the page to the agent panel, names the task and sets an hourly value of 1; it
    /// returns this so it can be chained after construction.
    /// </summary>
    public ScheduledInventoryViewModel SetIsAgentDeployment()
    {
        NormalSelectionVisibility = Visibility.Collapsed;
        ScheduledTask.Name = "Monitoring-Agent Installation";
        ScheduledTask.DailyFrequencyHours = 1;
        return this;
    }

    #region Events

    private void ScheduledTaskOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
    {
        // Switching the frequency to Daily forces OncePerDay, which also clears DailyEndTime
        // before the text is rebuilt.
        if (propertyChangedEventArgs.PropertyName == nameof(ScheduledTask.TaskFrequency) && ScheduledTask.TaskFrequency == ScheduledTaskFrequency.Daily)
        {
            OncePerDay = true;
        }

        UpdateProsaText();
    }

    /// <summary>
    /// Runs for each data object another page pushes. The customer's I3D goes onto the task,
    /// actions accumulate, and a domain login triggers the service check. Errors from that check
    /// are swallowed, so the page goes on even when the service update fails.
    /// </summary>
    protected override async void OnOtherPagePushData(object sender, IHaveVariableWizardData wizardData)
    {
        if (wizardData is InventoryWizardPageCustomerSelected configuration)
        {
            ScheduledTask.CustomerI3D = configuration.Customer.Customer.I3D;
        }

        if (wizardData is WizardActionsToRunData wizardActionsToRunData)
        {
            _actionsToRun.WizardActionsToRun.AddRange(wizardActionsToRunData.WizardActionsToRun);
        }
        else if (wizardData is InventoryWizardPageDomainLoginSelected domainLoginSelected)
        {
            _domainLoginData = domainLoginSelected;
            if (_domainLoginData != null)
            {
                try
                {
                    // The check must wait for the login data, since installing the service needs
                    // these credentials.
                    await CheckService();
                }
                catch
                {
                }
            }
        }

        base.OnOtherPagePushData(sender, wizardData);
    }

    public override async void BeforeNextPage(VariableWizardPage nextPage)
    {
        // An immediate-only inventory creates no scheduled task, so nothing is saved.
        if (InventoryType == InventoryType.InventoryNow)
            return;
        ScheduledTask.Data = string.Empty;
        // The collected actions are stored on the task as JSON of the container built from
        // _actionsToRun.
        ScheduledTask.Data = JsonConvert.SerializeObject(_actionsToRun.WizardActionsToRunDataToWizardActionsContainer());

        // The single task is wrapped in a one-item list for the save call; an error result is
        // reported in a message box and the wizard is not stopped.
        Result<List<StoredScheduledTaskDTO>> result = await _scheduledTaskService.SaveOrUpdateScheduledTasks(ScheduledTask.ToDto().ObjectToList());
        if (result.IsError)
        {
            _messageManager.ShowError(
                string.Format(LocalizedStrings.ScheduledInventoryViewModel_BeforeNextPage_BeimErstellenDerAufgabeIstFolgenderFehlerAufgetreten01, Environment.NewLine,
                    result.Message), LocalizedStrings.General_Aktion, MessageBoxButton.OK, MessageBoxImage.Error);
        }
    }

    #endregion

    #region Helper

    private void UpdateProsaText()
    {
        ProsaText = ScheduledTask.GenerateProsaText(OncePerDay);
    }

    #endregion

    private async Task CheckService()
    {
        DocuBoardLogging.DocuBoardBllLogger.Info(LocalizedStrings.ScheduledInventoryViewModel_CheckService_RIVERScanServiceÜberprüfung);
        // A matching version skips the whole replace sequence; any other result, including a
        // missing file, reinstalls.
        if (IsServiceInstalledAndUpToDate())
            return;

        await ReplaceInventoryService();
    }

    private bool IsServiceInstalledAndUpToDate()
    {
        FileInfo installedService = new FileInfo(Path.Combine(GetBrimeVanInventoryServiceDirectory().FullName, "RIVERScan.exe"));
        if (!installedService.Exists)
        {
            DocuBoardLogging.DocuBoardBllLogger.Warn(LocalizedStrings.ScheduledInventoryViewModel_IsServiceInstalledAndUpToDate_InventoryServiceIstNichtInstalliert);
            return false;
        }

        FileVersionInfo installedServiceVersionInfo = FileVersionInfo.GetVersionInfo(installedService.FullName);
        FileVersionInfo innerServiceVersionInfo = FileVersionInfo.GetVersionInfo(Path.Combine(new FileInfo(Assembly.GetEntryAssembly().Location).DirectoryName, "RIVERScan.exe"));

        if (installedServiceVersionInfo.FileVersion == innerServiceVersionInfo.FileVersion)
        {
            DocuBoardLogging.DocuBoardBllLogger.Info(LocalizedStrings.ScheduledInventoryViewModel_IsServiceInstalledAndUpToDate_RIVERScanServiceIstAktuell);
            return true;
        }

        DocuBoardLogging.DocuBoardBllLogger.Info(LocalizedStrings.ScheduledInventoryViewModel_IsServiceInstalledAndUpToDate_RIVERScanServiceIstNichtAktu);
        return false;
    }


    /// <summary>
    /// Replaces the service in a fixed order: stop, uninstall, copy files, install, grant
    /// permission, start. Each step logs its own failure and the sequence goes on. The log numbers
    /// 1 to 7 mark the state between steps, and the 3-second pauses separate them.
    /// </summary>
    private async Task ReplaceInventoryService()
    {
        ServiceController sc = new();
        sc.ServiceName = "RIVERScanService";


        TryLogServiceState(1, sc);
        try
        {
            sc.Stop();
            // Waits at most 10 seconds; a timeout throws and is only logged.
            sc.WaitForStatus(ServiceControllerStatus.Stopped, TimeSpan.FromSeconds(10));
        }
        catch (Exception e)
        {
            DocuBoardLogging.DocuBoardBllLogger.Warn(LocalizedStrings.ScheduledInventoryViewModel_ReplaceInventoryService_KonnteInventoryServiceNicht + e.Message);
        }

        TryLogServiceState(2, sc);
        await Task.Delay(3000);


        try
        {
            ServiceInstaller.Uninstall("RIVERScanService");
        }
        catch (Exception e)
        {
            DocuBoardLogging.DocuBoardBllLogger.Warn(LocalizedStrings.ScheduledInventoryViewModel_ReplaceInventoryService_KonnteDerInventoryServiceN + e.Message);
        }

        TryLogServiceState(3, sc);
        await Task.Delay(3000);

        // This copy has no surrounding catch here, so a failure while copying the storage file
        // ends the sequence before the reinstall.
        CopyServiceToDirectory();

        try
        {
            DocuBoardLogging.DocuBoardBllLogger.Warn(LocalizedStrings.ScheduledInventoryViewModel_ReplaceInventoryService_RIVERScanServiceSollWieder);
            string serviceFilePath = Path.Combine(GetBrimeVanInventoryServiceDirectory().FullName, "RIVERScan.exe");
            // The service is registered to run under the domain account, e.g. Domain "CORP" and
            // Username "svc" give "CORP\svc".
            ServiceInstaller.InstallService("RIVERScanService", "RIVER-Scan", serviceFilePath,
                _domainLoginData.Domain + @"\" + _domainLoginData.Username, _domainLoginData.Password);
        }
        catch (Exception e)
        {
            DocuBoardLogging.DocuBoardBllLogger.Error(LocalizedStrings.ScheduledInventoryViewModel_ReplaceInventoryService_RIVERScanServiceKonnt + e.Message);
        }

        TryLogServiceState(4, sc);
        await Task.Delay(3000);

        TryGrantUserPermissionToStartService();
        TryLogServiceState(5, sc);

        await Task.Delay(3000);

        try
        {
            TryLogServiceState(6, sc);
            // Starts the service and waits up to 10 seconds for Running; the controller is closed
            // only on success.
            sc.Start();
            sc.WaitForStatus(ServiceControllerStatus.Running, TimeSpan.FromSeconds(10));
            TryLogServiceState(7, sc);
            sc.Close();
        }
        catch (Exception e)
        {
            DocuBoardLogging.DocuBoardBllLogger.Error(LocalizedStrings.ScheduledInventoryViewModel_ReplaceInventoryService_RIVERScanServiceKonnt1 + e.Message);
        }
    }

    /// <summary>
    /// Returns early, leaving the service unchanged, when the admin SID or the current descriptor
    /// cannot be read, or when the descriptor already contains the SID.
    /// </summary>
    private void TryGrantUserPermissionToStartService()
    {
        Result<string> adminSid = GetDomainAdminSid();
        if (adminSid.IsError)
            return;

        Result<string> presentSd = GetServiceSecurityDescriptor();
        if (presentSd.IsError)
            return;

        if (presentSd.Data.Contains(adminSid.Data))
            return;

        // The descriptor is split at its first ")(" into at most two parts.
        string[] splittedSd = presentSd.Data.Split(new[] { ")(" }, 2, StringSplitOptions.None);

        string dataToInsert = splittedSd[0] + ")(A;;RPRC;;;" + adminSid.Data + ");(" + splittedSd[1];
    }

    private Result<string> GetDomainAdminSid()
    {
        try
        {
            // The lookup runs while impersonating the domain login so the domain query uses that
            // account.
            using (new RemoteImpersonator(_domainLoginData.Domain + @"\" + _domainLoginData.Username, _domainLoginData.Password))
            {
                // The SID is resolved from the group account; a failed lookup throws and returns
                // the error result.
                string sid = new NTAccount(_domainLoginData.Domain, "Domain Admins").Translate(typeof(SecurityIdentifier)).Value;
                // The SID string converts into a successful Result.
                return sid;
            }
        }
        catch (Exception e)
        {
            // A failure yields an error result, which makes TryGrantUserPermissionToStartService
            // stop without changes.
            DocuBoardLogging.DocuBoardBllLogger.Error(LocalizedStrings.ScheduledInventoryViewModel_GetDomainAdminSid_KonnteDieSIDNichtE + e.Message);
            return Result<string>.AsError(LocalizedStrings.ScheduledInventoryViewModel_GetDomainAdminSid_SIDNichtErmittelt);
        }
    }

    /// <summary>
    /// Reads the service's security descriptor as text by running "sc sdshow" in a hidden cmd
    /// process under the impersonated domain account.
    /// </summary>
    private Result<string> GetServiceSecurityDescriptor()
    {
        try
        {
            using (new RemoteImpersonator(_domainLoginData.Domain + @"\" + _domainLoginData.Username, _domainLoginData.Password))
            {
                Process process = new();
                ProcessStartInfo startInfo = new ProcessStartInfo()
                {
                    WindowStyle = ProcessWindowStyle.Hidden,
                    FileName = "cmd.exe",
                    Arguments = @"/C sc sdshow RIVERScanService",
                    RedirectStandardOutput = true
                };
                process.StartInfo = startInfo;
                process.Start();
                // The process must exit before the buffered output is read in full.
                process.WaitForExit();
                string servicesd = process.StandardOutput.ReadToEnd();
                process.Dispose();
                // Trimming removes the line breaks around the descriptor so that later Contains
                // and Split work on the bare text.
                return servicesd.Trim();
            }
        }
        catch (Exception e)
        {
            DocuBoardLogging.DocuBoardBllLogger.Error(LocalizedStrings.ScheduledInventoryViewModel_GetServiceSecurityDescriptor_KonnteDieServicese + e.Message);
            return Result<string>.AsError(LocalizedStrings.ScheduledInventoryViewModel_GetServiceSecurityDescriptor_ServiceSicherheitsdeskr);
        }
    }

    /// <summary>
    /// Writes a descriptor with "sc sdset" under the impersonated account. Double quotes are
    /// removed from the input before it is wrapped in quotes, and a null descriptor becomes an
    /// empty quoted argument.
    /// </summary>
    private void SetServiceSecurityDescriptor(string descriptor)
    {
        try
        {
            using (new RemoteImpersonator(_domainLoginData.Domain + @"\" + _domainLoginData.Username, _domainLoginData.Password))
            {
                Process process = new Process();
                ProcessStartInfo startInfo = new ProcessStartInfo()
                {
                    WindowStyle = ProcessWindowStyle.Hidden,
                    FileName = "cmd.exe",
                    Arguments = @"/C sc sdset RIVERScanService """ + descriptor?.Replace("\"", string.Empty) + @"""",
                    RedirectStandardOutput = true
                };
                process.StartInfo = startInfo;
                process.Start();
                process.WaitForExit();
                process.Dispose();
            }
        }
        catch (Exception e)
        {
            DocuBoardLogging.DocuBoardBllLogger.Error(LocalizedStrings.ScheduledInventoryViewModel_SetServiceSecurityDescriptor_KonnteDieServices + e.Message);
        }
    }

    /// <summary>
    /// Logs the service status with the step number; reading Status throws when the service does
    /// not exist, such as just after uninstalling, and then only the number is logged.
    /// </summary>
    private void TryLogServiceState(int number, ServiceController sc)
    {
        try
        {
            DocuBoardLogging.DocuBoardBllLogger.Error(string.Format(LocalizedStrings.ScheduledInventoryViewModel_TryLogServiceState_0_0, number, sc.Status.ToString()));
        }
        catch (Exception e)
        {
            DocuBoardLogging.DocuBoardBllLogger.Error(string.Format(LocalizedStrings.ScheduledInventoryViewModel_TryLogServiceState_0_Nr0, number));
        }
    }

    /// <summary>
    /// Resolves the 64-bit Program Files folder both for a 64-bit process and for a 32-bit process
    /// under WOW64 (where PROCESSOR_ARCHITEW6432 is set). Only a 32-bit system uses ProgramFiles.
    /// The result is &lt;ProgramFiles&gt;\RIVER-Scan\RIVERScan.
    /// </summary>
    private DirectoryInfo GetBrimeVanInventoryServiceDirectory()
    {
        string pf;
        if (8 == IntPtr.Size || !string.IsNullOrEmpty(Environment.GetEnvironmentVariable("PROCESSOR_ARCHITEW6432")))
        {
            pf = Environment.GetEnvironmentVariable("ProgramW6432");
        }
        else
        {
            pf = Environment.GetEnvironmentVariable("ProgramFiles");
        }

        return new DirectoryInfo(Path.Combine(pf!, "RIVER-Scan", "RIVERScan"));
    }

    /// <summary>
    /// Empties the service folder, then refills it from the application folder: MonitoringAgent
    /// files, RIVERScan.* files, files matching "RC", and the local storage file.
    /// </summary>
    private void CopyServiceToDirectory()
    {
        DirectoryInfo serviceDirectory = GetBrimeVanInventoryServiceDirectory();
        if (serviceDirectory.Exists)
        {
            try
            {
                // Each delete pass stops at its first failing file, since the exception leaves the
                // ForEach.
                serviceDirectory.GetFiles().ForEach(x => { x.Delete(); });
            }
            catch (Exception e)
            {
                DocuBoardLogging.DocuBoardBllLogger.Warn(LocalizedStrings.ScheduledInventoryViewModel_CopyServiceToDirectory_KonnteAltesInventory + e.Message);
            }

            try
            {
                // Only files one level down are removed; the subfolders and anything deeper stay.
                serviceDirectory.GetDirectories().SelectMany(x => x.GetFiles()).ForEach(x => { x.Delete(); });
            }
            catch (Exception e)
            {
                DocuBoardLogging.DocuBoardBllLogger.Warn(LocalizedStrings.ScheduledInventoryViewModel_CopyServiceToDirectory_KonnteAltesInventory1 + e.Message);
            }
        }

        // Create does nothing when the folder already exists, so this covers both a fresh and a
        // cleaned folder.
        serviceDirectory.Create();

        string newestServiceDirectory = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
        DirectoryInfo newestServiceDirInfo = new DirectoryInfo(newestServiceDirectory);
        DirectoryInfo newestMonitoringAgent = new DirectoryInfo(Path.Combine(newestServiceDirectory, "MonitoringAgent"));
        DirectoryInfo installedAgent = new DirectoryInfo(Path.Combine(serviceDirectory.FullName, "MonitoringAgent"));

        if (!installedAgent.Exists)
        {
            installedAgent.Create();
        }

        // Only top-level files of MonitoringAgent are copied, each overwriting its target; a
        // failed file is logged and the rest continue.
        var agentFiles = newestMonitoringAgent.GetFiles();
        foreach (var file in agentFiles)
        {
            try
            {
                file.CopyTo(Path.Combine(installedAgent.FullName, file.Name), true);
            }
            catch (Exception e)
            {
                DocuBoardLogging.DocuBoardBllLogger.Warn(LocalizedStrings.ScheduledInventoryViewModel_CopyServiceToDirectory_KonnteAltesMonitori + e.Message);
            }
        }
    

        var servicFiles = newestServiceDirInfo.GetFiles("RIVERScan.*");
        foreach (var file in servicFiles)
        {
            try
            {
                // Service files keep their names on copy, so RIVERScan.exe matches the installed
                // path; a failed copy is ignored.
                file.CopyTo(Path.Combine(serviceDirectory.FullName, file.Name), true);
            }
            catch
            {
            }
        }

        var uacFiles = newestServiceDirInfo.GetFiles("RC");


        foreach (var file in uacFiles)
        {
            try
            {
                file.CopyTo(Path.Combine(serviceDirectory.FullName, file.Name), true);
            }
            catch
            {
            }
        }

        // Copies the local information storage file into the service folder, overwriting any
        // existing copy; unlike the other copies, a failure here is not caught.
        FileInfo certFile = new FileInfo(LocalInformationStorageService.LocalStorageFilePath);
      certFile.CopyTo(Path.Combine(serviceDirectory.FullName, certFile.Name), true);
    }

    /// <summary>
    /// Copies a folder tree depth-first: each subfolder is created if missing and filled before the
    /// files of the current folder are copied, overwriting targets and ignoring failed copies.
    /// </summary>
    private void CloneDirectory(string root, string dest)
    {
        foreach (var directory in Directory.GetDirectories(root))
        {
            string dirName = Path.GetFileName(directory);
            if (!Directory.Exists(Path.Combine(dest, dirName)))
            {
                Directory.CreateDirectory(Path.Combine(dest, dirName));
            }

            CloneDirectory(directory, Path.Combine(dest, dirName));
        }

        foreach (var file in Directory.GetFiles(root))
        {
            try
            {
                File.Copy(file, Path.Combine(dest, Path.GetFileName(file)), true);
            }
            catch
            {
            }
        }
    }
}

/// <summary>
/// Pushed to other wizard pages to say whether the immediate inventory run should be skipped.
/// </summary>
public class SkipExecutingInventory : IHaveVariableWizardData
{
    public bool Skip { get; set; }
}
