/*
 * Manages the user's own deployable packages and their versions. Packages come from the package
 * manager service into Packages, and the selection in SelectedPackage decides which commands are
 * enabled and which package the version commands act on. Package and version dialogs are resolved
 * from IoC and shown through the window manager, and a package list reload follows only a
 * confirmed package dialog. Importing a version decrypts a password-protected ZIP, extracts it
 * beside the source file, validates and deserializes its package.json, saves the version and then
 * its steps, and deletes the temporary files. Deletions ask for confirmation and change the local
 * collections only after the service reports success.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Caliburn.Micro;
using Bradefen.BusinessLogic.DocuBoard;
using Bradefen.Data.WebServices.DocuBoard;
using DevExpress.Mvvm;
using DocuBoard.Common.Helper;
using DocuBoard.Common.Utilities;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Views.PackageManagement.OwnPackageManagment.OwnPackageCreator;
using DocuBoard.WPF.Views.PackageManagement.OwnPackageManagment.OwnPackageCreator.NewPackage;
using DocuBoard.WPF.Views.PackageManagement.Package;
using DocuBoard.WPF.Views.Util;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Zenvirix.MVVM.Util.Implementations.Manager;
using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Util.Extensions;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.OwnDeployablePackage;

namespace DocuBoard.WPF.Views.PackageManagement.OwnPackageManagment;

public sealed class OwnPackageManagmentViewModel : Conductor<PackageManagementPage>.Collection.OneActive
{
    private readonly IEmployeeService _employeeService;
    private readonly IMessageManager _messageManager;
    private readonly IPackageManagerService _packageManagerService;
    private readonly IWindowManager _windowManager;
    public readonly IAssetManagementServerService AssetManagementServerService;
    private BindableCollection<PackageViewModel> _packages;
    private PackageViewModel _selectedPackage;
    private List<PackageViewModel> _selectedPackages;
    /// <summary>
    /// Set while LoadPackages runs, so a second call returns early instead of clearing and
    /// refilling Packages at the same time.
    /// </summary>
    private bool _isLoadingPackages;

    public OwnPackageManagmentViewModel(IEventAggregator eventAggregator,
        IMessageManager messageManager,
        IWindowManager windowManager,
        IPackageManagerService packageManagerService,
        IEmployeeService employeeService,
        IAssetManagementServerService assetManagementServerService)
    {
        DisplayName = DocuBoard.WPF.Resources.LocalizedStrings.OwnPackageCreatorView_EigenePaketeManager;
        // Packages must exist before LoadPackages starts, because the load clears and fills this
        // collection.
        Packages = [];

        _messageManager = messageManager;
        _windowManager = windowManager;
        _packageManagerService = packageManagerService;
        _employeeService = employeeService;
        AssetManagementServerService = assetManagementServerService;
        SelectedPackages = [];

        InitializeCommands();
        // Started without awaiting so construction is not blocked; LoadPackages shows error
        // results from the service itself.
        LoadPackages().Forget();

        // Registers this instance with the event aggregator so that its handlers run on the thread
        // that publishes.
        eventAggregator.SubscribeOnPublishedThread(this);
    }

    public ICommand NewPackageCommand { get; private set; }

    public ICommand EditPackageCommand { get; private set; }

    public ICommand DeletePackageCommand { get; private set; }

    public ICommand NewVersionCommand { get; private set; }

    public ICommand CopyVersionCommand { get; private set; }

    public ICommand EditVersionCommand { get; private set; }

    public ICommand SaveCommand { get; private set; }

    public ICommand ImportVersionCommand { get; private set; }

    public ICommand DeleteVersionCommand { get; private set; }

    public ICommand HelpCommand { get; private set; }

    public BindableCollection<PackageViewModel> Packages
    {
        get => _packages;
        set => Set(ref _packages, value);
    }

    public PackageViewModel SelectedPackage
    {
        get => _selectedPackage;
        // The result of Set is ignored, so LoadVersions runs on every assignment, even when the
        // same package is assigned again; it is skipped only for null.
        set
        {
            Set(ref _selectedPackage, value);
            SelectedPackage?.LoadVersions();
        }
    }

    public List<PackageViewModel> SelectedPackages
    {
        get => _selectedPackages;
        set => Set(ref _selectedPackages, value);
    }

    /// <summary>
    /// The CanExecute predicates tie availability to the selection. Package commands need
    /// SelectedPackage, and the copy, edit and delete version commands also need its
    /// SelectedVersion. New package and help are always available.
    /// </summary>
    private void InitializeCommands()
    {
        NewPackageCommand = new AsyncCommand(DoNewPackageCommand);
        EditPackageCommand = new AsyncCommand(EditPackage, () => SelectedPackage != null);
        DeletePackageCommand = new AsyncCommand(DoDeletePackageCommand, () => SelectedPackage != null);
        NewVersionCommand = new DelegateCommand(DoNewVersionCommand, () => SelectedPackage != null);
        CopyVersionCommand = new AsyncCommand(DoCopyVersionCommand, () => SelectedPackage?.SelectedVersion != null);
        EditVersionCommand = new AsyncCommand(DoEditVersionCommand, () => SelectedPackage?.SelectedVersion != null);
        ImportVersionCommand = new AsyncCommand(ImportVersion, () => SelectedPackage != null);
        DeleteVersionCommand = new AsyncCommand(DoDeleteVersionCommand, () => SelectedPackage?.SelectedVersion != null);
        HelpCommand = new DelegateCommand(() => { Process.Start("https://support.example/display/DOK/Eigene+Pakete+Manager"); });
    }

    private async Task ImportVersion()
    {
        var fileDialog = new Microsoft.Win32.OpenFileDialog
        {
            Filter = "ZIP|*.zip",
            Multiselect = false
        };
        
        // Cancelling the file dialog or the password prompt ends the import before any file is
        // written.
        if(fileDialog.ShowDialog() != true) return;
        
        var input = await IoC.Get<PasswordPromptViewModel>().ShowDialog(DocuBoard.WPF.Resources.LocalizedStrings.OwnPackageManagmentViewModel_ImportVersion_Passwort_für_das_Paket_eingeben);
        
        // Item1 is the prompt's dialog result and Item2 the entered password, which is used for
        // decryption and later stored as EncryptedFilePassword.
        if(input.Item1 != true) return;
        
        // Both paths come from the chosen file. For D:\in\tool.zip, the decrypted archive is
        // written to D:\in\tool.decrypted.zip and extracted into the folder D:\in\tool.
        var outputFolderName = Path.GetFileNameWithoutExtension(fileDialog.FileName);
        var outputPath = Path.Combine(Path.GetDirectoryName(fileDialog.FileName), outputFolderName);
        var zipPath = outputPath + ".decrypted.zip";

        try
        {
            var fileCrypt = new FileCrypt();
            fileCrypt.DecryptFile(fileDialog.FileName, zipPath, input.Item2);
        }
        catch (Exception efe)
        {
            _messageManager.ShowError(DocuBoard.WPF.Resources.LocalizedStrings.OwnPackageManagmentViewModel_ImportVersion_Fehler_beim_Entschlüsseln_des_Pakets__ + efe.Message, "Fehler", MessageBoxButton.OK, MessageBoxImage.Hand);
            return;
        }
        
        // ExtractToDirectory does not overwrite, so it throws if a file it extracts already exists
        // under outputPath.
        ZipFile.ExtractToDirectory(zipPath, outputPath);
        var directoryInfo = new DirectoryInfo(outputPath); 

        OwnPackageCreator.Models.OwnPackageModel packageInformation;
        
        try
        {
            // GetFiles looks only at the top level of the extracted folder, and First throws when
            // no package.json is found there. The catch turns that into the error message and the
            // cleanup.
            var packageInformationFile = directoryInfo.GetFiles().First(x => x.Name.Equals("package.json", StringComparison.InvariantCultureIgnoreCase));
            var packageJson = File.ReadAllText(packageInformationFile.FullName);
            // The token tree is checked before deserializing because TypeNameHandling.All lets
            // "$type" values choose which CLR types get instantiated. The check limits those types
            // to the ones IsPackageType accepts.
            if (!ContainsOnlyPackageTypes(JToken.Parse(packageJson)))
                throw new JsonSerializationException("package.json references an unsupported type.");

            var serializeOptions = new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.All };
            packageInformation = JsonConvert.DeserializeObject<OwnPackageCreator.Models.OwnPackageModel>(packageJson, serializeOptions);
        }
        catch (Exception efe)
        {
            _messageManager.ShowError(DocuBoard.WPF.Resources.LocalizedStrings.OwnPackageManagmentViewModel_ImportVersion_Fehler_beim_Entschlüsseln_des_Pakets__ + efe.Message, "Fehler", MessageBoxButton.OK, MessageBoxImage.Hand);
            File.Delete(zipPath);
            Directory.Delete(outputPath, true);
            return;
        }
        
        // The version and its validation entries get I3D 0, so the ids read from the file are not
        // reused. Elsewhere in this class an I3D of 0 marks an item that was never saved.
        var version = packageInformation.Version;
        version.I3D = 0;
        version.ValidateInformations.ForEach(x => x.I3D = 0);
        // The imported version is attached to the currently selected package, whatever package it
        // came from.
        version.PackageI3D = SelectedPackage.GetI3D();
        version.EncryptedFilePassword = input.Item2;
        version.EncryptedFileName = Path.GetFileName(fileDialog.FileName);

        // The version is saved before its steps because each step needs the I3D that this save
        // returns.
        Result<DeployablePackageVersionDTO> savedVersion = await _packageManagerService.SaveOrUpdateDeployablePackageVersion(version);
        if (savedVersion.IsError || savedVersion.Data == null)
        {
            _messageManager.Show(savedVersion.Message, DocuBoard.WPF.Resources.LocalizedStrings.MonApplicationCheckEditView_Fehler, MessageBoxButton.OK, MessageBoxImage.Hand);
            File.Delete(zipPath);
            Directory.Delete(outputPath, true);
            return;
        }

        // Steps are saved one after another, each linked to the new version through
        // PackageVersionI3D.
        foreach (var step in packageInformation.InstallationSteps)
        {
            DeployablePackageVersionStepDTO installStep = step.GetDeployablePackageVersionStepDTO();
            installStep.PackageVersionI3D = savedVersion.Data.I3D;
            await _packageManagerService.SaveOrUpdateDeployablePackageVersionStep(installStep);
        }

        // Adds the saved version to the local list so it appears without reloading the package's
        // versions.
        SelectedPackage.Versions.Add(new BL.VariableWizard.WizardData.Deployment.Version.VersionViewModel(savedVersion.Data));
        // The temporary archive and folder are deleted only after the saves; the encrypted ZIP the
        // user picked is left in place.
        File.Delete(zipPath);
        Directory.Delete(outputPath, true);
        _messageManager.Show(DocuBoard.WPF.Resources.LocalizedStrings.OwnPackageManagmentViewModel_ImportVersion_Import_erfolgreich_, "DocuBoard", MessageBoxButton.OK, MessageBoxImage.None);
    }

    /// <summary>
    /// Visits every token recursively. An object that carries "$type" needs a string value that
    /// Type.GetType resolves, without throwing, to a type accepted by IsPackageType; otherwise the
    /// whole document is rejected. Objects without "$type" and plain values pass, and only their
    /// children are checked further.
    /// </summary>
    private static bool ContainsOnlyPackageTypes(JToken token)
    {
        if (token is JObject obj && obj.TryGetValue("$type", out var typeToken))
        {
            var type = typeToken.Type == JTokenType.String ? Type.GetType((string)typeToken, false) : null;
            if (type == null || !IsPackageType(type)) return false;
        }

        return token.Children().All(ContainsOnlyPackageTypes);
    }

    /// <summary>
    /// Arrays are judged by their element type. Primitives, enums, string, decimal, DateTime and
    /// Guid are always accepted. Any other type must have its definition in the package model or
    /// DTO assemblies, or be a generic type from System.Collections.Generic or
    /// System.Collections.ObjectModel, Nullable&lt;&gt; or BindableCollection&lt;&gt;.
    /// </summary>
    private static bool IsPackageType(Type type)
    {
        if (type.IsArray) return IsPackageType(type.GetElementType());
        if (type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(decimal) || type == typeof(DateTime) || type == typeof(Guid)) return true;

        var definition = type.IsGenericType ? type.GetGenericTypeDefinition() : type;
        var isKnownDefinition = definition.Assembly == typeof(OwnPackageCreator.Models.OwnPackageModel).Assembly
                                || definition.Assembly == typeof(DeployablePackageVersionDTO).Assembly
                                || definition.Assembly == typeof(DeployablePackageVersionStepDTO).Assembly
                                || (type.IsGenericType && (definition.Namespace == "System.Collections.Generic"
                                                           || definition.Namespace == "System.Collections.ObjectModel"
                                                           || definition == typeof(Nullable<>)
                                                           || definition == typeof(BindableCollection<>)));

        // Generic arguments are checked recursively. List<DeployablePackageVersionStepDTO> passes
        // because List<> is in System.Collections.Generic and its argument is in the DTO assembly.
        // Dictionary<string, T> fails when T comes from any other assembly. Non-generic types from
        // those collection namespaces fail because the namespace test applies only to generic
        // types.
        return isKnownDefinition && (!type.IsGenericType || type.GetGenericArguments().All(IsPackageType));
    }

    /// <summary>
    /// Reuses the new-package dialog for editing by passing the selected package to Initialize.
    /// Only a true dialog result triggers a reload, and that reload is not awaited.
    /// </summary>
    private async Task EditPackage()
    {
        var editPackageViewModel = IoC.Get<NewOwnPackageViewModel>();
        editPackageViewModel.Initialize(SelectedPackage);
        var windowSettings = WindowSettings.WithSize(600, 500, 500, 500);
        var dialogResult = await _windowManager.ShowDialogAsync(editPackageViewModel, null, windowSettings);

        if (dialogResult == true)
            LoadPackages().Forget();
    }

    /// <summary>
    /// Unlike EditPackage, this awaits the reload after a confirmed dialog, so Packages is refilled
    /// before the method completes.
    /// </summary>
    public async Task DoNewPackageCommand()
    {
        var newPackageViewModel = IoC.Get<NewOwnPackageViewModel>();

        var windowSettings = WindowSettings.WithSize(600, 500, 500, 500);
        var result = await _windowManager.ShowDialogAsync(newPackageViewModel, null, windowSettings);

        if (result != true) return;

        await LoadPackages();
    }

    public async Task DoDeletePackageCommand()
    {
        if (SelectedPackage is null) return;

        var result = _messageManager.Show(DocuBoard.WPF.Resources.LocalizedStrings.OwnPackageManagmentViewModel_DoDeletePackageCommand_Wollen_Sie_das_Paket_wirklich_löschen_, "DocuBoard", MessageBoxButton.YesNoCancel, MessageBoxImage.None);
        // Only Yes continues; No, Cancel and closing the box all abort.
        if (result != MessageBoxResult.Yes) return;

        // A package with _packageI3D 0 exists only locally, so it is removed without calling the
        // service. A stored package is removed from Packages only when the service reports
        // success; otherwise its error message is shown.
        if (SelectedPackage._packageI3D != 0)
        {
            var answer = await _packageManagerService.DeleteDeployablePackage(SelectedPackage.GetDto());

            if (answer.IsSuccess)
            {
                Packages.Remove(SelectedPackage);
            }
            else
            {
                _messageManager.Show(string.Format(DocuBoard.WPF.Resources.LocalizedStrings.DoDeletePackageCommand_DasAusgewähltePaketKonnteNichtGelöschtWerden0Fehler, Environment.NewLine) + answer.Message, DocuBoard.WPF.Resources.LocalizedStrings.MonApplicationCheckEditView_Fehler, MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }
        else
        {
            Packages.Remove(SelectedPackage);
        }
    }

    private async Task LoadPackages()
    {
        if (_isLoadingPackages) return;

        _isLoadingPackages = true;
        // Clearing before the request leaves the list empty while loading and after an error.
        Packages.Clear();

        // The filter's only portal id is null.
        var result = await _packageManagerService.GetDeployablePackages(new DeployablePackageFilter
        {
            PortalI3Ds = new List<int?> { null }
        });

        if (result.IsError || result.Data == null)
        {
            _messageManager.Show(string.Format(DocuBoard.WPF.Resources.LocalizedStrings.LoadPackages_BeimLadenDerPaketeIstEinFehlerAufgetreten0Fehler, Environment.NewLine) + result.Message,
                DocuBoard.WPF.Resources.LocalizedStrings.MonApplicationCheckEditView_Fehler, MessageBoxButton.OK, MessageBoxImage.Hand);
            // The flag is also reset on the error path; otherwise every later load would return
            // early.
            _isLoadingPackages = false;
            return;
        }

        foreach (var dto in result.Data)
        {
            // Each DTO is wrapped in its own PackageViewModel, which receives the employee
            // service.
            var viewModel = new PackageViewModel(dto, _employeeService);
            Packages.Add(viewModel);
        }

        _isLoadingPackages = false;
    }

    /// <summary>
    /// Runs as a synchronous DelegateCommand. The dialog's task is neither awaited nor read, so
    /// nothing is reloaded after the dialog closes.
    /// </summary>
    public void DoNewVersionCommand()
    {
        if (SelectedPackage is null) return;

        var ownPackageCreatorViewModel = IoC.Get<OwnPackageCreatorViewModel>();
        ownPackageCreatorViewModel.InitializeNewVersionPackage(SelectedPackage);
        var windowSettings = WindowSettings.WithSize(1024, 700, 700, 600);
        _windowManager.ShowDialogAsync(ownPackageCreatorViewModel, null, windowSettings);
    }

    public async Task DoCopyVersionCommand()
    {
        if (SelectedPackage is null || SelectedPackage.SelectedVersion is null)
            return;

        var ownPackageCreatorViewModel = IoC.Get<OwnPackageCreatorViewModel>();
        // The third argument is true here and false in DoEditVersionCommand; this is the only
        // difference between the two flows.
        await ownPackageCreatorViewModel.InitializeExistingVersion(SelectedPackage, SelectedPackage.SelectedVersion, true);
        var windowSettings = WindowSettings.WithSize(1024, 700, 700, 600);
        await _windowManager.ShowDialogAsync(ownPackageCreatorViewModel, null, windowSettings);
    }

    public async Task DoEditVersionCommand()
    {
        // Only the package is checked here. A selected version is required by the command's
        // CanExecute, not by this method.
        if (SelectedPackage is null)
            return;

        var ownPackageCreatorViewModel = IoC.Get<OwnPackageCreatorViewModel>();
        await ownPackageCreatorViewModel.InitializeExistingVersion(SelectedPackage, SelectedPackage.SelectedVersion, false);
        var windowSettings = WindowSettings.WithSize(1024, 700, 700, 600);
        await _windowManager.ShowDialogAsync(ownPackageCreatorViewModel, null, windowSettings);
    }

    public async Task DoDeleteVersionCommand()
    {
        if (SelectedPackage?.SelectedVersion is null) return;

        var result = _messageManager.Show(DocuBoard.WPF.Resources.LocalizedStrings.OwnPackageManagmentViewModel_DoDeleteVersionCommand_Wollen_Sie_die_Version_wirklich_löschen_, "DocuBoard", MessageBoxButton.YesNoCancel, MessageBoxImage.None);
        if (result != MessageBoxResult.Yes) return;

        // The delete request filters on the selected version's I3D, passed as PackageVersionI3Ds.
        var answer = await _packageManagerService.DeleteDeployablePackageVersion(new DeployablePackageVersionFilter
        {
            PackageVersionI3Ds = SelectedPackage.SelectedVersion.I3D.ObjectToList()
        });

        if (answer.IsSuccess)
        {
            // The local list changes only after the service reports success. On failure the
            // version stays and the service message is shown.
            SelectedPackage.Versions.Remove(SelectedPackage.SelectedVersion);
        }
        else
        {
            _messageManager.Show(string.Format(DocuBoard.WPF.Resources.LocalizedStrings.DoDeleteVersionCommand_DieAusgewählteVersionKonnteNichtGelöschtWerden0Fehler, Environment.NewLine) + answer.Message,
                DocuBoard.WPF.Resources.LocalizedStrings.MonApplicationCheckEditView_Fehler, MessageBoxButton.OK, MessageBoxImage.Hand);
        }
    }
}
