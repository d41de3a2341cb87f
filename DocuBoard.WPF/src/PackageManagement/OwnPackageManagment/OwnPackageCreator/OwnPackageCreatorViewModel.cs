/*
 * Provides the editor screen for building one version of a user-defined deployable package as a
 * tree: a root item for the package and version data, and a steps item holding an ordered list of
 * install, copy-file, PowerShell and reboot steps. One of the two Initialize methods must run
 * first, because both create RootPackageVersion and Steps, and every command reads them. The step
 * commands insert, remove or swap entries in Steps.StepList, renumber the steps and reselect the
 * matching tree child. Saving writes steps.json, an install.cmd script and the payload files to a
 * folder, zips and encrypts it, then stores the version and each step through the package manager
 * service.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Web;
using System.Windows.Input;
using System.Windows.Media;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.OwnDeployablePackage;
using Caliburn.Micro;
using Bradefen.Core.Extensions;
using Bradefen.Data.WebServices.DocuBoard;
using Bradefen.Interfaces.DocuBoard.PackageDeployment;
using DevExpress.Mvvm;
using DocuBoard.BL.Extensions;
using DocuBoard.BL.VariableWizard.WizardData.Deployment.Version;
using DocuBoard.Common.Utilities;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Helpers;
using DocuBoard.WPF.Implementations.MessageBox;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using DocuBoard.WPF.Views.PackageManagement.OwnPackageManagment.OwnPackageCreator.Models;
using DocuBoard.WPF.Views.PackageManagement.OwnPackageManagment.OwnPackageCreator.Tree;
using DocuBoard.WPF.Views.PackageManagement.OwnPackageManagment.OwnPackageCreator.ViewModels;
using Microsoft.WindowsAPICodePack.Dialogs;
using Newtonsoft.Json;
using Zenvirix.MVVM.Util.Interfaces;
using DocuBoard.WPF.Views.PackageManagement.Package;
using Zenvirix.MVVM.Util.Util.Extensions;
using TypeNameHandling = Newtonsoft.Json.TypeNameHandling;

namespace DocuBoard.WPF.Views.PackageManagement.OwnPackageManagment.OwnPackageCreator
{
    public class OwnPackageCreatorViewModel : Screen
    {
        private readonly IMessageManager _messageManager;
        private readonly IWindowManager _windowManager;
        private readonly IPackageManagerService _packageManagerService;
        private readonly IEmployeeService _employeeService;
        /// <summary>
        /// Held from the constructor and exposed publicly; no code in this class calls it.
        /// </summary>
        public readonly IAssetManagementServerService AssetManagementServerService;

        /// <summary>
        /// Only stores the services and creates the empty Items collection and the commands; the
        /// tree content is built later by InitializeNewVersionPackage or InitializeExistingVersion.
        /// </summary>
        public OwnPackageCreatorViewModel(IEventAggregator eventAggregator, IMessageManager messageManager,
            IWindowManager windowManager, IPackageManagerService packageManagerService, IEmployeeService employeeService, IAssetManagementServerService assetManagementServerService)
        {
            DisplayName = LocalizedStrings.OwnPackageCreatorViewModel_NeuesPaket;
            _messageManager = messageManager;
            _windowManager = windowManager;
            _packageManagerService = packageManagerService;
            _employeeService = employeeService;
            AssetManagementServerService = assetManagementServerService;
            Items = new BindableCollection<TreeItemViewModel>();
            InitializeCommands();

            // Registers this screen with the event aggregator so published messages reach it on
            // the publishing thread.
            eventAggregator.SubscribeOnPublishedThread(this);
        }

        private ImageSource _saveImage;
        public ImageSource SaveImage
        {
            get { return _saveImage; }
            set { Set(ref _saveImage, value); }
        }

        private BindableCollection<TreeItemViewModel> _items;

        public BindableCollection<TreeItemViewModel> Items
        {
            get { return _items; }
            set { Set(ref _items, value); }
        }

        private TreeItemViewModel _selectedItem;

        public TreeItemViewModel SelectedItem
        {
            get { return _selectedItem; }
            set { Set(ref _selectedItem, value); }
        }

        private OwnPackageStepsRootTreeItem _steps;

        public OwnPackageStepsRootTreeItem Steps
        {
            get { return _steps; }
            set { Set(ref _steps, value); }
        }

        private OwnPackageRootTreeItem _rootPackageVersion;

        public OwnPackageRootTreeItem RootPackageVersion
        {
            get { return _rootPackageVersion; }
            set { Set(ref _rootPackageVersion, value); }
        }

        /// <summary>
        /// Set only by AddInstallStep, so it points at the install step most recently added through
        /// that method.
        /// </summary>
        private OwnPackageInstallStepViewModel _mainInstallStep;
        public OwnPackageInstallStepViewModel MainInstallStep
        {
            get { return _mainInstallStep; }
            set { Set(ref _mainInstallStep, value); }
        }

        private bool _isLoading;
        public bool IsLoading
        {
            get { return _isLoading; }
            set { Set(ref _isLoading, value); }
        }

        private string _loadingText;
        public string LoadingText
        {
            get { return _loadingText; }
            set { Set(ref _loadingText, value); }
        }

        /// <summary>
        /// Set to true when an existing version is loaded; a new version leaves it false.
        /// </summary>
        private bool _isExpertMode;
        public bool IsExpertMode
        {
            get { return _isExpertMode; }
            set { Set(ref _isExpertMode, value); }
        }

        /// <summary>
        /// True when an existing version is opened for viewing, and false when it is opened as a
        /// copy to be saved as a new version.
        /// </summary>
        private bool _isReadOnly;

        public bool IsReadOnly
        {
            get { return _isReadOnly; }
            set { Set(ref _isReadOnly, value); }
        }

        public ICommand AddInstallStepCommand { get; private set; }

        public ICommand AddCopyFileStepCommand { get; private set; }

        public ICommand AddPowershellStepCommand { get; private set; }

        public ICommand AddRebootStepCommand { get; private set; }

        public ICommand DeleteStepCommand { get; private set; }

        public ICommand MoveUpCommand { get; private set; }

        public ICommand MoveDownCommand { get; private set; }

        public ICommand SavePackageVersionCommand { get; private set; }

        public ICommand HelpCommand { get; private set; }

        /// <summary>
        /// Wires each command to its handler; the install, move and save commands also get a guard
        /// that decides when they are enabled.
        /// </summary>
        private void InitializeCommands()
        {
            AddInstallStepCommand = new DelegateCommand(AddInstallStep, CanAddInstallStep);
            AddCopyFileStepCommand = new DelegateCommand(AddCopyFileStep);
            AddPowershellStepCommand = new DelegateCommand(AddPowershellStep);
            AddRebootStepCommand = new DelegateCommand(AddRebootStep);

            DeleteStepCommand = new DelegateCommand(DeleteStep);

            MoveUpCommand = new DelegateCommand(MoveUp, CanMoveUp);
            MoveDownCommand = new DelegateCommand(MoveDown, CanMoveDown);

            // Saving is asynchronous and involves file I/O, a dialog and service calls, so it uses
            // an async command rather than a delegate command.
            SavePackageVersionCommand = new AsyncCommand(SavePackageVersion, CanSavePackageVersion);

            HelpCommand = new DelegateCommand(() => { Process.Start(@"https://kb.example/docuboard/eigene-softwarepakete-anlegen"); });
        }

        /// <summary>
        /// Enabled only while no step in the list is an install step, so this command can add at
        /// most one install step. For example, a list of [Reboot, CopyFile] enables it, and
        /// [Install, Reboot] does not.
        /// </summary>
        private bool CanAddInstallStep()
        {
            return Steps.StepList.FirstOrDefault(x => x is OwnPackageInstallStepViewModel) == null;
        }

        /// <summary>
        /// Creates a reboot step with a default name and an empty condition, and places it like the
        /// other add methods do.
        /// </summary>
        private void AddRebootStep()
        {
            var installStep = new OwnPackageRebootStepViewModel(new DeployablePackageVersionStepDTO()
            {
                StepName = LocalizedStrings.AddRebootStep_NeuerStep,
                StepKind = DeployablePackageStepKind.Reboot,
                Condition = new DeployablePackageVersionConditionDTO()
            });
            // When a step is selected, the new step goes directly after it. For example, with [A,
            // B] and A selected at index 0, it is inserted at index 1, giving [A, new, B]. When
            // the root, the steps node or nothing is selected, it is appended at the end.
            if (SelectedItem is OwnPackageStepTreeItem treeItem)
            {
                var treeItemIndex = Steps.StepList.IndexOf(treeItem.Content);
                Steps.StepList.Insert(treeItemIndex + 1, installStep);
            }
            else
            {
                Steps.StepList.Add(installStep);
            }

            // Renumbers the step order after every change to the list so that the StepOrder values
            // follow list positions. Save relies on this for copy-file names and stored step
            // order.
            Steps.GenerateSortOrder();
            // Selects the new step by finding the tree child whose Content is that step. Every
            // child of Steps is cast to OwnPackageStepTreeItem here.
            SelectedItem = Steps.Children.FirstOrDefault(x => ((OwnPackageStepTreeItem)x).Content == installStep);
        }

        /// <summary>
        /// Same insertion rule as AddRebootStep, but it creates a PowerShell step with its own
        /// default name.
        /// </summary>
        private void AddPowershellStep()
        {
            var powershellStep = new PowershellStepViewModel(new DeployablePackageVersionStepDTO()
            {
                StepName = Resources.LocalizedStrings.OwnPackageCreatorViewModel_AddPowershellStep_NeuerScriptStep,
                StepKind = DeployablePackageStepKind.Powershell,
                Condition = new DeployablePackageVersionConditionDTO()
            });
            if (SelectedItem is OwnPackageStepTreeItem treeItem)
            {
                var treeItemIndex = Steps.StepList.IndexOf(treeItem.Content);
                Steps.StepList.Insert(treeItemIndex + 1, powershellStep);
            }
            else
            {
                Steps.StepList.Add(powershellStep);
            }

            Steps.GenerateSortOrder();
            SelectedItem = Steps.Children.FirstOrDefault(x => ((OwnPackageStepTreeItem)x).Content == powershellStep);
        }

        private void AddCopyFileStep()
        {
            var installStep = new OwnPackageCopyFileStepViewModel(new DeployablePackageVersionStepDTO()
            {
                StepName = LocalizedStrings.AddRebootStep_NeuerStep,
                StepKind = DeployablePackageStepKind.CopyFile,
                Condition = new DeployablePackageVersionConditionDTO()
            });
            if (SelectedItem is OwnPackageStepTreeItem treeItem)
            {
                var treeItemIndex = Steps.StepList.IndexOf(treeItem.Content);
                Steps.StepList.Insert(treeItemIndex + 1, installStep);
            }
            else
            {
                Steps.StepList.Add(installStep);
            }

            Steps.GenerateSortOrder();
            SelectedItem = Steps.Children.FirstOrDefault(x => ((OwnPackageStepTreeItem)x).Content == installStep);
        }

        /// <summary>
        /// Same insertion rule as the other add methods, and the new install step also becomes
        /// MainInstallStep.
        /// </summary>
        private void AddInstallStep()
        {
            var installStep = new OwnPackageInstallStepViewModel(new DeployablePackageVersionStepDTO()
            {
                StepName = LocalizedStrings.AddRebootStep_NeuerStep,
                StepKind = DeployablePackageStepKind.Install,
                Condition = new DeployablePackageVersionConditionDTO()
            });
            if (SelectedItem is OwnPackageStepTreeItem treeItem)
            {
                var treeItemIndex = Steps.StepList.IndexOf(treeItem.Content);
                Steps.StepList.Insert(treeItemIndex + 1, installStep);
            }
            else
            {
                Steps.StepList.Add(installStep);
            }
            MainInstallStep = installStep;
            Steps.GenerateSortOrder();
            SelectedItem = Steps.Children.FirstOrDefault(x => ((OwnPackageStepTreeItem)x).Content == installStep);
        }

        /// <summary>
        /// Sets up a new version of an existing package: a root item with version "1.0" tied to the
        /// package name and I3D, an empty step list, and one install step added through the
        /// command.
        /// </summary>
        public Task InitializeNewVersionPackage(PackageViewModel package)
        {
            DisplayName = LocalizedStrings.InitializeNewVersionPackage_NeuePaketVersion;
            SaveImage = new System.Windows.Media.Imaging.BitmapImage(ResourceLinks.OwnPackageSaveNewVersion);
            // Tree items come from the IoC container, and they are filled through Initialize
            // rather than through their constructors.
            RootPackageVersion = IoC.Get<OwnPackageRootTreeItem>();
            RootPackageVersion.Initialize(new OwnPackageRootViewModel(package, new VersionViewModel(new DeployablePackageVersionDTO()
            {
                Version = "1.0", PackageID = package.Name, PackageI3D = package.GetI3D()
            }), new DeployablePackageVersionConditionDTO()));
            Items.Add(RootPackageVersion);
            Steps = IoC.Get<OwnPackageStepsRootTreeItem>();
            // Steps must be initialized before the install-step command runs, because
            // AddInstallStep reads Steps.StepList. SelectedItem is still null at this point, so
            // the install step is appended.
            Steps.Initialize(new List<OwnPackageStepViewModel>());
            Items.Add(Steps);
            AddInstallStepCommand.Execute(null);
            // The root item is selected last so that the editor opens on the package data rather
            // than on the install step that was just added.
            SelectedItem = RootPackageVersion;
            return Task.CompletedTask;
        }

        /// <summary>
        /// Loads an existing version and its stored steps. When copy is true, the version is turned
        /// into an editable new version; otherwise the screen is read-only.
        /// </summary>
        public async Task InitializeExistingVersion(PackageViewModel package, VersionViewModel version, bool copy = false)
        {
            DisplayName = LocalizedStrings.InitializeNewVersionPackage_NeuePaketVersion;
            SaveImage = new System.Windows.Media.Imaging.BitmapImage(ResourceLinks.OwnPackageSaveNewVersion);
            RootPackageVersion = IoC.Get<OwnPackageRootTreeItem>();
            // Steps are fetched by the I3D of the incoming version before any copy is made, so a
            // copy starts with the original version's steps.
            var packageSteps = await _packageManagerService.GetDeployablePackageVersionStepByFilter(new DeployablePackageStepFilter()
            {
                PackageVersionI3Ds = version.I3D.ObjectToList()
            });
            if (copy)
            {
                this.IsReadOnly = false;
                version = version.DeepCopy();
                // Resets the I3D of the copied version and of every fetched step to 0, so they no
                // longer carry the identifiers of the stored records.
                version.I3D = 0;
                packageSteps.ForEach(x => x.I3D = 0);
            }
            else
            {
                this.IsReadOnly = true;
            }
            RootPackageVersion.Initialize(new OwnPackageRootViewModel(package, version,
                new DeployablePackageVersionConditionDTO()));
            Items.Add(RootPackageVersion);
            Steps = IoC.Get<OwnPackageStepsRootTreeItem>();
            // Each stored step is rebuilt from its StepJson into the view model type that matches
            // its StepKind. The list is then sorted by StepOrder before it is handed to Steps.
            Steps.Initialize(packageSteps.Select(x =>
            {
                OwnPackageStepViewModel viewModel;
                switch (x.StepKind)
                {
                    case DeployablePackageStepKind.Install:
                        viewModel = JsonConvert.DeserializeObject<OwnPackageInstallStepViewModel>(x.StepJson);
                        break;
                    case DeployablePackageStepKind.CopyFile:
                        viewModel = JsonConvert.DeserializeObject<OwnPackageCopyFileStepViewModel>(x.StepJson);
                        // Copy-file steps store only their paths, so a FileInfo or DirectoryInfo
                        // is created again from FilePath or FolderPath, depending on
                        // SourceSelection.
                        if (viewModel is OwnPackageCopyFileStepViewModel g)
                        {
                            if (g.SourceSelection == SourceEnum.File)
                            {
                                g.File = new FileInfo(g.FilePath);
                            }
                            else
                            {
                                g.Directory = new DirectoryInfo(g.FolderPath);
                            }
                        }
                        break;
                    case DeployablePackageStepKind.Powershell:
                        viewModel = JsonConvert.DeserializeObject<PowershellStepViewModel>(x.StepJson);
                        break;
                    case DeployablePackageStepKind.Reboot:
                        viewModel = JsonConvert.DeserializeObject<OwnPackageRebootStepViewModel>(x.StepJson);
                        break;
                    default:
                        // A StepKind outside the four handled kinds stops loading with an
                        // exception.
                        throw new ArgumentOutOfRangeException();
                }

                // Order and name are taken from the stored step record and overwrite any values
                // that came from the JSON.
                viewModel.StepOrder = x.StepOrder;
                viewModel.StepName = x.StepName;
                return viewModel;
            }).OrderBy(x => x.StepOrder).ToList());
            Items.Add(Steps);
            // Runs the same add-install-step command used by the editor; SelectedItem has not been
            // set yet here, so any step it adds goes at the end.
            AddInstallStepCommand.Execute(null);
            SelectedItem = RootPackageVersion;
            IsExpertMode = true;
        }

        /// <summary>
        /// Acts only when a step item is selected. It removes that step, renumbers the rest and
        /// clears the selection, because the removed item has no tree child left to select.
        /// </summary>
        private void DeleteStep()
        {
            if (SelectedItem is OwnPackageStepTreeItem treeItem)
            {
                Steps.StepList.Remove(treeItem.Content);
                Steps.GenerateSortOrder();
                SelectedItem = null;
            }
        }

        /// <summary>
        /// Returns true only when a step item is selected and it is not the first entry in the
        /// list.
        /// </summary>
        private bool CanMoveUp()
        {
            if (SelectedItem is OwnPackageStepTreeItem treeItem && Steps.StepList.First() != treeItem.Content)
            {
                return treeItem != null;
            }

            return false;
        }

        /// <summary>
        /// Swaps the selected step with the one before it by removing both and inserting them
        /// again. For example, [A, B, C] with C at index 2 becomes [A] after the removals, then [A,
        /// C], then [A, C, B].
        /// </summary>
        private void MoveUp()
        {
            if (SelectedItem is OwnPackageStepTreeItem treeItem)
            {
                if (Steps.StepList.First() == treeItem.Content)
                {
                    return;
                }
                // The index is read before any removal, so treeItemIndex - 1 and treeItemIndex are
                // the two slots the pair occupied.
                var treeItemIndex = Steps.StepList.IndexOf(treeItem.Content);
                var previousTreItem = Steps.StepList.ElementAt(treeItemIndex - 1);
                Steps.StepList.Remove(previousTreItem);
                Steps.StepList.Remove(treeItem.Content);
                Steps.StepList.Insert(treeItemIndex - 1, treeItem.Content);
                Steps.StepList.Insert(treeItemIndex, previousTreItem);
                Steps.GenerateSortOrder();

                SelectedItem = Steps.Children.FirstOrDefault(x => ((OwnPackageStepTreeItem)x).Content == treeItem.Content);
            }
        }

        /// <summary>
        /// Returns true only when a step item is selected and it is not the last entry in the list.
        /// </summary>
        private bool CanMoveDown()
        {
            if (SelectedItem is OwnPackageStepTreeItem treeItem && Steps.StepList.Last() != treeItem.Content)
            {
                return treeItem != null;
            }

            return false;
        }

        /// <summary>
        /// Mirror of MoveUp. For example, [A, B, C] with A at index 0 becomes [C] after the
        /// removals, then [B, C], then [B, A, C].
        /// </summary>
        private void MoveDown()
        {
            if (SelectedItem is OwnPackageStepTreeItem treeItem)
            {
                if (Steps.StepList.Last() == treeItem.Content)
                {
                    return;
                }
                var treeItemIndex = Steps.StepList.IndexOf(treeItem.Content);
                var nextTreItem = Steps.StepList.ElementAt(treeItemIndex + 1);
                Steps.StepList.Remove(nextTreItem);
                Steps.StepList.Remove(treeItem.Content);
                Steps.StepList.Insert(treeItemIndex, nextTreItem);
                Steps.StepList.Insert(treeItemIndex + 1, treeItem.Content);
                Steps.GenerateSortOrder();

                SelectedItem = Steps.Children.FirstOrDefault(x => ((OwnPackageStepTreeItem)x).Content == treeItem.Content);
            }
        }

        /// <summary>
        /// Enabled only when both the package name and the new version string are non-empty, since
        /// both are used to build the export names.
        /// </summary>
        private bool CanSavePackageVersion()
        {
            return !string.IsNullOrEmpty(RootPackageVersion?.Content?.Package?.Name) &&
                        !string.IsNullOrEmpty(RootPackageVersion?.Content?.NewVersion?.Version);
        }

        /// <summary>
        /// Builds and stores a package version. It writes steps.json, install.cmd and the payload
        /// files to a working folder in a user-chosen directory, zips and encrypts that folder,
        /// saves the version and its steps through the service, writes the password file next to
        /// the encrypted file, and removes the folder and the zip.
        /// </summary>
        private async Task SavePackageVersion()
        {
            // IsLoading is set for the whole export, and the helper's disposal sets it back when
            // the block ends, including the early return on cancel.
            using (IsLoadingHelper.Set(f => IsLoading = f))
            {
                LoadingText = "Bitte warten, das Paket wird vorbereitet.";
                var dialog = new CommonOpenFileDialog();
                dialog.IsFolderPicker = true;
                dialog.Title = LocalizedStrings.OwnPackageCreatorViewModel_SavePackageVersion_Verzeichnis_für_den_Export_auswählen;
                var result = dialog.ShowDialog();
                // When the folder dialog is cancelled, the method returns before anything is
                // written, so no message box appears and the screen stays open.
                if (result != CommonFileDialogResult.Ok)
                {
                    return;
                }

                // The working folder is named from the package name and version with dots replaced
                // by underscores. For example, "Tool" and "1.0" give "Tool_1_0", and the zip
                // becomes "Tool_1_0.zip".
                var packagePath = Path.Combine(dialog.FileName,
                    (RootPackageVersion.Content?.Package?.Name + "_" + RootPackageVersion.Content?.NewVersion?.Version).Replace(".", "_"));
                var packagePathZip = packagePath + ".zip";
                // The name gets a timestamp down to milliseconds, for example
                // "Tool_1.0_20240101120000123.bradefen-setup" before encoding. This keeps each
                // export's encrypted file distinct in the same folder. "&" is removed, and invalid
                // file name characters are replaced after URL encoding.
                var rbpFileName = HttpUtility.UrlEncode((RootPackageVersion?.Content?.Package?.Name + "_" +
                                                        RootPackageVersion.Content?.NewVersion?.Version + "_" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".bradefen-setup").Replace("&", string.Empty));
                foreach (char invalidFileNameChar in Path.GetInvalidFileNameChars())
                {
                    rbpFileName = rbpFileName.Replace(invalidFileNameChar, '_');
                }

                var packagePathRbp = Path.Combine(dialog.FileName, rbpFileName);
                var packagePathRbpPassword = packagePathRbp + ".password";
                var filePassword =
                    PasswordHelper.CreateRandomPassword(
                        32);
                // Any existing folder with the same name is deleted recursively first, so files
                // from an earlier export cannot end up in this zip.
                if (Directory.Exists(packagePath))
                {
                    Directory.Delete(packagePath, true);
                }

                Directory.CreateDirectory(packagePath);

                var stepsFilePath = Path.Combine(packagePath, "steps.json");
                var toCopyFilesPath = Path.Combine(packagePath, "toCopy");
                Directory.CreateDirectory(toCopyFilesPath);

                // Builds the DTO from the new version, then replaces its ValidateInformations with
                // a single entry made of the package ID and the version string.
                var version = ToDto(RootPackageVersion?.Content?.NewVersion);
                version.ValidateInformations = new List<PackageSoftwareValidateInformationDTO>()
                {
                    new PackageSoftwareValidateInformationDTO()
                    {
                        DisplayName = version.PackageID,
                        DisplayVersion = version.Version,
                    }
                };
                // Serializes the vendor, the version DTO and the live step view models together.
                // TypeNameHandling.All embeds the concrete .NET type of each step so that the
                // mixed step list can be read back as the right types.
                var jsonFile = new OwnPackageModel()
                {
                    Vendor = RootPackageVersion?.Content?.Package?.Vendor,
                    Version = version,
                    InstallationSteps = Steps.StepList
                };
                var jsonSerializerSettings = new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.All };
                var json = JsonConvert.SerializeObject(jsonFile, jsonSerializerSettings);
                var buffer = Encoding.UTF8.GetBytes(json);
                // CreateNew throws if the file exists; the folder was just created, so steps.json
                // is new.
                using (var stream = new FileStream(stepsFilePath, FileMode.CreateNew))
                {
                    await stream.WriteAsync(buffer, 0, buffer.Length);
                    await stream.FlushAsync();
                }

                // The install script is built line by line. It starts with an ECHO line, adds one
                // line for each step it recognises in list order, and ends with "exit".
                LoadingText = "Bitte warten, der Installationscode wird generiert.";
                var batchFile = @"ECHO Wird gestartet" + Environment.NewLine;
                List<DeployablePackageVersionStepDTO> packageSteps = new List<DeployablePackageVersionStepDTO>();
                foreach (var step in Steps.StepList)
                {
                    // A step DTO is collected for every step before the type checks, so steps that
                    // add nothing to the script are still saved to the service.
                    packageSteps.Add(step.GetDeployablePackageVersionStepDTO());
                    if (step is OwnPackageInstallStepViewModel installStepViewModel)
                    {
                        batchFile += installStepViewModel.Script;
                        batchFile += Environment.NewLine;
                        continue;
                    }

                    if (step is PowershellStepViewModel powershellStepViewModel)
                    {
                        batchFile += powershellStepViewModel.PowershellStepModel.PowershellCommand;
                        batchFile += Environment.NewLine;
                        continue;
                    }

                    if (step is OwnPackageCopyFileStepViewModel copyFileStepViewModel)
                    {
                        // Copy-file payloads are named after the step's order number, for example
                        // "3.tmp" for StepOrder 3. This is why the sort order must be current
                        // before saving. A single file is copied, while a folder is copied
                        // recursively under that name.
                        var fileName = string.Format("{0}.tmp", step.StepOrder);
                        if (copyFileStepViewModel.SourceSelection == SourceEnum.File)
                        {
                            copyFileStepViewModel.File.CopyTo(Path.Combine(toCopyFilesPath, fileName));
                        }
                        else
                        {
                            CopyAll(copyFileStepViewModel.Directory, new DirectoryInfo(Path.Combine(toCopyFilesPath, fileName)));
                        }

                        // The script line runs the program named by %CenFile% with
                        // /update-copy-file, the payload name and the target in quotes, and
                        // appends its output to %CenLOG%. Both variables must be defined wherever
                        // the script runs.
                        batchFile += @"""%CenFile%"" /update-copy-file " + fileName + @" """ + copyFileStepViewModel.TargetSource +
                                     @""" >> ""%CenLOG%""";
                        batchFile += Environment.NewLine;
                        continue;
                    }

                    if (step is OwnPackageRebootStepViewModel rebootStepViewModel)
                    {
                        // Builds a Windows shutdown command. For example, ShutdownOnly false, 30
                        // seconds and the message "Bye" give: Shutdown /R /T 30 /C "Bye".
                        var value = @"Shutdown";
                        if (rebootStepViewModel.ShutdownOnly)
                        {
                            value += " /S";
                        }
                        else
                        {
                            value += " /R";
                        }

                        value += $" /T {rebootStepViewModel.SecondsBeforeReboot}";
                        value += @" /C """ + rebootStepViewModel.Message + @"""";
                        batchFile += value;
                        batchFile += Environment.NewLine;
                        continue;
                    }
                }

                batchFile += @"exit";

                var batchFilePath = Path.Combine(packagePath, "install.cmd");
                var bufferBatch = Encoding.UTF8.GetBytes(batchFile);
                using (var stream = new FileStream(batchFilePath, FileMode.CreateNew))
                {
                    await stream.WriteAsync(bufferBatch, 0, bufferBatch.Length);
                    await stream.FlushAsync();
                }

                LoadingText = "Die Pakete werden kopiert..";
                // Only the first step whose kind is Install has its installer and additional files
                // copied into the folder root. The installer keeps its FileName and each extra
                // file keeps its own name.
                var mainInstallStep = Steps.StepList.FirstOrDefault(x => x.StepKind == DeployablePackageStepKind.Install) as OwnPackageInstallStepViewModel;
                if (mainInstallStep != null)
                {
                    File.Copy(mainInstallStep.InstallFilePath, Path.Combine(packagePath, mainInstallStep.FileName));
                    foreach (var additionalFile in mainInstallStep.AdditionalFiles)
                    {
                        additionalFile.CopyTo(Path.Combine(packagePath, additionalFile.Name));
                    }
                }

                // The zip holds the whole working folder: steps.json, install.cmd, toCopy and the
                // installer files. Only the encrypted copy is kept after the save.
                ZipFile.CreateFromDirectory(packagePath, packagePathZip);
                var fileCrypt = new FileCrypt();
                LoadingText = "Bitte warten, das Paket wird verschlüsselt.";
                // The encrypted file name and the random password are put on the DTO after
                // encryption, so they are stored with the version record.
                fileCrypt.EncryptFile(packagePathZip, packagePathRbp, filePassword);
                version.EncryptedFileName = rbpFileName;
                version.EncryptedFilePassword = filePassword;
                // The unsaved NewVersion is added to the package's Versions before the service
                // calls, and it is swapped out after the save succeeds.
                RootPackageVersion?.Content?.Package?.Versions?.Add(RootPackageVersion?.Content?.NewVersion);
                LoadingText = "Die Paketinformationen werden gespeichert.";
                // The version is saved first because every step needs the I3D returned for it. The
                // steps are then saved one after another.
                var savedVersion = await _packageManagerService.SaveOrUpdateDeployablePackageVersion(version);
                foreach (var packageStep in packageSteps)
                {
                    packageStep.PackageVersionI3D = savedVersion.Data.I3D;
                    await _packageManagerService.SaveOrUpdateDeployablePackageVersionStep(packageStep);
                }
                // Replaces the temporary entry with a view model built from the saved data, so the
                // package's version list shows the stored record.
                RootPackageVersion.Content.Package.Versions.Remove(RootPackageVersion.Content.NewVersion);
                RootPackageVersion.Content.Package.Versions.Add(new VersionViewModel(savedVersion.Data));
                // The password goes into a plain text file next to the encrypted package. After
                // that, the working folder and the zip are deleted and the export folder is opened
                // in the shell.
                File.WriteAllText(packagePathRbpPassword, version.EncryptedFilePassword);
                Directory.Delete(packagePath, true);
                File.Delete(packagePathZip);
                System.Diagnostics.Process.Start(dialog.FileName);
            }

            // Runs only after a successful export. It shows a message that the package was
            // created, asks the user to keep the password, and then closes the screen with a true
            // result.
            var messageViewModel = IoC.Get<MessageBoxViewModel>()
                .Initialize(
                    LocalizedStrings.OwnPackageCreatorViewModel_SavePackageVersion_Paket_erstellt,
                    LocalizedStrings.OwnPackageCreatorViewModel_SavePackageVersion_,
                    new[]
                    {
                        LocalizedStrings
                            .OwnPackageCreatorViewModel_SavePackageVersion_Bitte_speichern_Sie_das_Passwort
                    });
            await _windowManager.ShowDialogAsync(messageViewModel);
            await TryCloseAsync(true);
        }

        /// <summary>
        /// Copies the version view model field by field into a DTO. A timestamp still at
        /// DateTime.MinValue is treated as unset and replaced with the current time.
        /// </summary>
        private DeployablePackageVersionDTO ToDto(VersionViewModel contentNewVersion)
        {
            return new DeployablePackageVersionDTO
            {
                I3D = contentNewVersion.I3D,
                Version = contentNewVersion.Version,
                Architecture = contentNewVersion.Architecture,
                ChangedAt = contentNewVersion.ChangedAt == DateTime.MinValue ? DateTime.Now : contentNewVersion.ChangedAt,
                CreatedAt = contentNewVersion.CreatedAt == DateTime.MinValue ? DateTime.Now : contentNewVersion.CreatedAt,
                ValidateInformations = contentNewVersion.ValidateInformations,
                EncryptedFileName = contentNewVersion.EncryptedFileName,
                EncryptedFilePassword = contentNewVersion.EncryptedFilePassword,
                PackageI3D = contentNewVersion.PackageI3D,
                PackageID = contentNewVersion.PackageID
            };
        }

        /// <summary>
        /// Copies a directory tree recursively. The target directory is created if needed, and
        /// files that already exist there are overwritten.
        /// </summary>
        private void CopyAll(DirectoryInfo source, DirectoryInfo target)
        {
            Directory.CreateDirectory(target.FullName);

            // Copy each file into the new directory.
            foreach (FileInfo fi in source.GetFiles())
            {
                // Logs each copy to the console only; it does not affect what is copied.
                Console.WriteLine(@"Copying {0}\{1}", target.FullName, fi.Name);
                fi.CopyTo(Path.Combine(target.FullName, fi.Name), true);
            }

            // Copy each subdirectory using recursion.
            foreach (DirectoryInfo diSourceSubDir in source.GetDirectories())
            {
                // Each subdirectory is created under the target with the same name before
                // recursing, so the source structure is kept one level at a time.
                DirectoryInfo nextTargetSubDir =
                    target.CreateSubdirectory(diSourceSubDir.Name);
                CopyAll(diSourceSubDir, nextTargetSubDir);
            }
        }
    }
}
