/*
 * Backs the Pleasant Password Server settings page, mirroring a locally stored connection setting
 * in bindable properties. Initialize loads the setting object and copies its fields out. The test
 * command builds a client from the entered server, port, user and password and reports the
 * outcome; on success it marks the page as connected and loads the folder chooser with that
 * client. AcceptChanges writes the properties back into the same setting object and saves it, but
 * only after a successful test in the current session. It also stores the folder picked in the
 * chooser and the Id path leading to it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Security;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using DevExpress.Mvvm;
using DocuBoard.BL.Database.Contracts;
using DocuBoard.Common.Helper;
using DocuBoard.DataObjects.Entities;
using DocuBoard.WPF.Extensions;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.DataExplorer.CustomerDetails.CustomerDashboard.Pleasant;
using DocuBoard.WPF.Views.PleasantPasswordServerControl.PasswordManaging;
using DocuBoard.WPF.Views.PleasantPasswordServerControl.UI;
using Zenvirix.MVVM.Util.Interfaces;

namespace DocuBoard.WPF.Views.Settings.PleasantPasswordServer;

public class PleasantPasswordServerViewModel : SettingsPage
{
    /// <summary>
    /// Local information storage, used here to load and save the connection setting.
    /// </summary>
    private readonly ILocalInformationStorageService _authenticationDatabaseService;
    private readonly IMessageManager _messageManager;

    private ChooseRootFolderViewModel _chooseRootFolderViewModel;
    private string _folderDescription;
    private bool _isConnected;
    private string _loginPassword;
    private string _loginUser;
    private bool _pleasantPasswordIntegrationActivated;
    private Guid _rootFolderGuid;

    private List<Guid> _rootFolderGuidList;
    /// <summary>
    /// Not restored in Initialize, so it starts out false, and AcceptChanges clears the stored
    /// password unless it is set again.
    /// </summary>
    private bool _savePassword;

    private int _serverPort;
    private string _serverUrl;
    private string _customerId;
    private string _rootFolderName;

    public PleasantPasswordServerViewModel(ILocalInformationStorageService authenticationDatabaseService, IMessageManager messageManager)
        : base(true)
    {
        // Created up front so the test command and AcceptChanges always have a chooser to use.
        ChooseRootFolderViewModel = new ChooseRootFolderViewModel();

        _authenticationDatabaseService = authenticationDatabaseService;
        _messageManager = messageManager;
        DisplayName = LocalizedStrings.PleasantPasswort;
        Image = new BitmapImage(ResourceLinks.PleasantPasswordServer);

        InitializeCommands();
    }

    public override Task Initialize()
    {
        // Settings keeps the loaded instance; AcceptChanges mutates and saves this same object, so
        // any members this page does not edit are saved back unchanged.
        Settings = _authenticationDatabaseService.LoadLocalInformation<PleasantPasswordServerConnectionSetting>();
        PleasantPasswordIntegrationActivated = Settings.PleasantPasswordIntegrationActivated;
        ServerUrl = Settings.ServerUrl;
        ServerPort = Settings.ServerPort;
        LoginUser = Settings.LoginUser;
        LoginPassword = Settings.LoginPassword;
        FolderDescription = Settings.FolderDescription;
        CustomerId = Settings.CustomerId;
        RootFolderGuid = Settings.RootFolderGuid;
        RootFolderName = Settings.RootFolderName;
        RootFolderGuidList = Settings.RootFolderGuidList;
        return base.Initialize();
    }

    public ICommand OpenContactUrlFromVelvofenCommand { get; private set; }
    public ICommand TestWebserviceConnectionCommand { get; private set; }

    /// <summary>
    /// Joins the folder variable names with semicolons; CustomerVariablesString does the same for
    /// the customer variables.
    /// </summary>
    public string VariablesString =>
        string.Join(";", DocuBoard.DataObjects.Entities.PleasantPasswordServerConnectionSetting.FolderVariables.AllVariables);

    public string CustomerVariablesString =>
        string.Join(";", DocuBoard.DataObjects.Entities.PleasantPasswordServerConnectionSetting.CustomerVariables.AllVariables);

    public PleasantPasswordServerConnectionSetting Settings { get; private set; }

    public bool PleasantPasswordIntegrationActivated
    {
        get => _pleasantPasswordIntegrationActivated;
        set => Set(ref _pleasantPasswordIntegrationActivated, value);
    }

    public string ServerUrl
    {
        get => _serverUrl;
        set => Set(ref _serverUrl, value);
    }

    public int ServerPort
    {
        get => _serverPort;
        set => Set(ref _serverPort, value);
    }

    public string LoginUser
    {
        get => _loginUser;
        set => Set(ref _loginUser, value);
    }

    public string LoginPassword
    {
        get => _loginPassword;
        set => Set(ref _loginPassword, value);
    }

    public string FolderDescription
    {
        get => _folderDescription;
        set => Set(ref _folderDescription, value);
    }

    public string CustomerId
    {
        get => _customerId;
        set => Set(ref _customerId, value);
    }

    public bool SavePassword
    {
        get => _savePassword;
        set => Set(ref _savePassword, value);
    }

    /// <summary>
    /// Set only by a successful connection test and never reset in this class; AcceptChanges saves
    /// nothing while it is false.
    /// </summary>
    public bool IsConnected
    {
        get => _isConnected;
        set => Set(ref _isConnected, value);
    }

    public Guid RootFolderGuid
    {
        get => _rootFolderGuid;
        set => Set(ref _rootFolderGuid, value);
    }

    public string RootFolderName
    {
        get => _rootFolderName;
        set => Set(ref _rootFolderName, value);
    }

    public ChooseRootFolderViewModel ChooseRootFolderViewModel
    {
        get => _chooseRootFolderViewModel;
        set => Set(ref _chooseRootFolderViewModel, value);
    }

    public List<Guid> RootFolderGuidList
    {
        get => _rootFolderGuidList;
        set => Set(ref _rootFolderGuidList, value);
    }

    private void InitializeCommands()
    {
        OpenContactUrlFromVelvofenCommand = new DelegateCommand(OpenContactUrlFromVelvofen);
        TestWebserviceConnectionCommand = new AsyncCommand(TestWebserviceConnection);
    }

    private async Task TestWebserviceConnection()
    {
        var securePassword = new SecureString();
        // A null password leaves the SecureString empty rather than failing.
        if (LoginPassword != null)
        {
            foreach (var c in LoginPassword)
            {
                securePassword.AppendChar(c);
            }
        }

        string baseurl;
        if (ServerUrl.StartsWith("https://"))
        {
            baseurl = ServerUrl.Replace("https://", "");
        }
        else
        {
            baseurl = ServerUrl;
        }

        var crt = new ClientManaging(baseurl, ServerPort, LoginUser, securePassword);
        // The connection outcome is read straight after construction; no separate connect call is
        // made here.
        if (crt.IsConnectionFailed)
        {
            // On failure the message shows a line break and the client's failure text, and
            // IsConnected keeps its previous value.
            _messageManager.ShowError(string.Format(DocuBoard.WPF.Resources.LocalizedStrings.DerVerbindungsaufbauIstFehlgeschlagen001, Environment.NewLine, crt.ConnectionFailedMessage));
        }
        else
        {
            // The format string has placeholders up to {9}, one for each of the ten arguments.
            var message = string.Format("{0}{1}{1}{2}: {3}{1}{4}: {7}\r\n{8}\r\n{9}\r\n\r\n{5}:{1}{6}",
                LocalizedStrings.DieVerbindungWurdeErfolgreichAufgebaut,
                Environment.NewLine,
                LocalizedStrings.PleasantPasswort,
                LocalizedStrings.ThirdPartyImportView_WichtigeInformationen,
                LocalizedStrings.Version,
                LocalizedStrings.Einstellungen,
                ServerUrl,
                crt.Server.ServerVersion,
                crt.Server.OsVersion,
                crt.Server.NetVersion);

            // The message shows the success text, then the product name with the information
            // heading, the version label with the server, OS and .NET versions, and finally the
            // settings label with the server URL.
            _messageManager.Show(message, LocalizedStrings.Verbindungsaufbau);
            IsConnected = true;
            // The chooser receives the connected client along with the saved root folder Guid and
            // Guid path list.
            await ChooseRootFolderViewModel.Initialize(crt, RootFolderGuid, RootFolderGuidList);
        }
    }

    private void OpenContactUrlFromVelvofen()
    {
        Process.Start(@"");
    }

    public override Task<Result> AcceptChanges()
    {
        // Without a successful test in this session, edits are dropped and success is still
        // reported.
        if (!IsConnected)
            return Task.FromResult(Result.AsSuccess());
        Settings.PleasantPasswordIntegrationActivated = PleasantPasswordIntegrationActivated;
        Settings.ServerUrl = ServerUrl;
        Settings.ServerPort = ServerPort;
        Settings.LoginUser = LoginUser;
        Settings.FolderDescription = FolderDescription;
        Settings.CustomerId = CustomerId;
        // The root folder fields change only when a folder is selected; otherwise the loaded
        // values stay in Settings.
        if (ChooseRootFolderViewModel?.SelectedItem != null)
        {
            RootFolderGuid = ChooseRootFolderViewModel.SelectedItem.Id;
            Settings.RootFolderGuid = RootFolderGuid;
            // The stored list is the Id path from the top folder down to the selected one.
            RootFolderGuidList = getFromRootToCustomerRootRecursive(ChooseRootFolderViewModel.SelectedItem);
            Settings.RootFolderGuidList = RootFolderGuidList;
            Settings.RootFolderName = ChooseRootFolderViewModel?.SelectedItem?.Name;
        }
        // The password is stored only when SavePassword is set; otherwise null is saved, which
        // removes any password stored earlier.
        if (SavePassword)
            Settings.LoginPassword = LoginPassword;
        else
            Settings.LoginPassword = null;

        PleasantPasswordDashboardViewModel.ClearPassword();
        _authenticationDatabaseService.SaveLocalInformation(Settings);
        return Task.FromResult(Result.AsSuccess());
    }

    /// <summary>
    /// Recurses to the parent before adding the item's own Id, so the list runs from the root down:
    /// with Root &gt; A &gt; B and B selected, the result is [Root, A, B].
    /// </summary>
    private List<Guid> getFromRootToCustomerRootRecursive(UiCredentialGroup SelectedItem)
    {
        var guids = new List<Guid>();
        //only the root directory has no parent
        if (SelectedItem.Parent != null)
        {
            guids.AddRange(getFromRootToCustomerRootRecursive(SelectedItem.Parent));
        }

        guids.Add(SelectedItem.Id);
        return guids;
    }

    protected override string[] GetTags()
    {
        // Uses the resource key name via nameof rather than the localized text.
        return new[] { nameof(LocalizedStrings.PleasantPasswort) };
    }
}
