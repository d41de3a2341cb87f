/*
 * Backs the WPF screen for managing monitoring scripts grouped in categories. It loads categories
 * with their scripts from the script service into a tree, lets the user add, rename, move and
 * delete categories and scripts, and edits the selected script through a child MonScriptViewModel.
 * Selecting a script loads it into that child, and SaveScript writes the child's Parameters,
 * ReturnParameters and deleted-item lists back to the service. Scripts can be imported from .amp,
 * .rsf and .ps1 files and exported as .rsf JSON. The raw category list in _loadedScriptCategories
 * sits beside the tree and must be kept current, because CreateCategoryTree rebuilds the tree from
 * it.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Dynamic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using System.Xml.Serialization;
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.CustomCategory;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.MonScripts;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.ActivityFeed;
using DevExpress.Mvvm;
using DevExpress.Mvvm.Native;
using DevExpress.Xpf.Editors;
using DocuBoard.Common.Extensions;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.ActivityFeed;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Logging;
using DocuBoard.WPF.Abstractions.ContextMenu;
using DocuBoard.WPF.Extensions;
using DocuBoard.WPF.Helpers;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.Monitoring.Settings.ScriptSettings.Entities;
using DocuBoard.WPF.Views.Monitoring.Settings.ScriptSettings.ContentViews.Dialogs;
using DocuBoard.WPF.Views.Monitoring.Settings.ScriptSettings.Models;
using DocuBoard.WPF.Views.Monitoring.Settings.ScriptSettings.Models.Tree;
using DocuBoard.WPF.Views.Monitoring.Settings.ScriptSettings.ScriptCategory;
using DocuBoard.WPF.Views.Settings.CustomCategoryColumnSettings;
using DocuBoard.WPF.Views.Settings.CustomCategoryColumnSettings.Entities;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using Bradefen.Interfaces;
using Bradefen.Interfaces.Administration.Connections;
using Bradefen.Interfaces.CustomCategory;
using Bradefen.Interfaces.CustomCategory.Filter;
using Bradefen.Interfaces.DocuBoard.MonScripts;
using Microsoft.VisualStudio.Threading;
using Newtonsoft.Json;
using Zenvirix.MVVM.Util.Implementations.Manager;
using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.Monitoring.Settings.ScriptSettings
{
    /// <summary>
    /// Several command predicates here write view state as a side effect: CanSave sets
    /// SaveButtonTooltip and IsScriptSelected sets ShowWhenIsScriptSelected. Re-evaluating
    /// CanExecute therefore also refreshes that state.
    /// </summary>
    public sealed class ScriptSettingsViewModel : Caliburn.Micro.Screen
    {
        /// <summary>
        /// Static counter shared by all instances; each constructor call adds one.
        /// </summary>
        public static int Instances = 0;
        private bool _isLoading;
        private string _waitContent;
        /// <summary>
        /// Root nodes of the tree, one per category, kept sorted by DisplayText on insert.
        /// </summary>
        private BindableCollection<ScriptCategoryTreeItemViewModel> _scriptCategories;
        /// <summary>
        /// Category DTOs as returned by the last reload, each with its scripts. Add, rename,
        /// delete, save and move operations patch this list, because CreateCategoryTree rebuilds
        /// the tree from it.
        /// </summary>
        private List<MonScriptCategoryDTO> _loadedScriptCategories;
        /// <summary>
        /// Backing field that the import and overwrite paths write directly through Set, so the
        /// property setter's automatic script load is skipped.
        /// </summary>
        private TreeItemViewModel _selectedTreeItem;
        private readonly IMessageManager _messageManager;
        private readonly IWindowManager _windowManager;
        private readonly IAssetManagementMonScriptService _scriptService;
        /// <summary>
        /// Written by IsScriptSelected whenever a command predicate calls it; the view reads it to
        /// tell whether a script or a category is selected.
        /// </summary>
        private bool _showWhenIsScriptSelected;
        private MonScriptViewModel _monScriptViewModel;
        private readonly IActivityFeedService _activityFeedService;
        private readonly IAssetManagementCustomCategoryService _customCategoryService;
        /// <summary>
        /// Holds the first validation message from GetValidationErrorsText, or null when the script
        /// passes validation.
        /// </summary>
        private string _saveButtonTooltip;

        /// <summary>
        /// Wires the screen up. Services are stored, display texts and the empty tree are set up,
        /// the child script editor and commands are created, and the child's PropertyChanged is
        /// subscribed to last.
        /// </summary>
        public ScriptSettingsViewModel(IMessageManager messageManager,
            IWindowManager windowManager,
            IAssetManagementMonScriptService scriptService,
            IActivityFeedService activityFeedService, IAssetManagementCustomCategoryService customCategoryService)
        {
            _messageManager = messageManager;
            _windowManager = windowManager;
            _scriptService = scriptService;
            _activityFeedService = activityFeedService;
            _customCategoryService = customCategoryService;
            this.DisplayName = LocalizedStrings.ScriptSettingsViewModel_ScriptSettingsViewModel_Skript_Einstellungen;
            // ReSharper disable once DoNotCallOverridableMethodsInConstructor
            WaitContent = LocalizedStrings.Loading;
            // Set returns false here because the field already holds false, and SaveScriptCommand
            // does not exist yet, so no CanExecuteChanged is raised.
            IsLoading = false;
            Instances++;
            ScriptCategories = new BindableCollection<ScriptCategoryTreeItemViewModel>();

            // Single top-level menu entry with an empty submenu list.
            this.ContextMenu = new BindableCollection<MenuItemViewModel>
            {
                new MenuItemViewModel(
                    LocalizedStrings.ScriptSettingsViewModel_ScriptSettingsViewModel_Skripte,
                    new BitmapImage(Resources.ResourceLinks.Windows),
                    new List<MenuItemViewModel>())
            };

            // The child editor gets its script and custom category services from the IoC
            // container, not from the constructor parameters, though it uses the same service
            // types.
            MonScriptViewModel = new MonScriptViewModel(IoC.Get<IAssetManagementMonScriptService>(),
                IoC.Get<IAssetManagementCustomCategoryService>(),
                _messageManager);
            // Every MonScriptParameterValueType value, offered as choices for a parameter's value
            // type.
            this.ScriptParameterValueTypes = Enum.GetValues(typeof(MonScriptParameterValueType)).Cast<MonScriptParameterValueType>()
                .ToObservableCollection();
            // Commands must exist before the PropertyChanged subscription below, because that
            // handler raises CanExecuteChanged on SaveScriptCommand.
            this.InitiateCommands();
            // CanSave also checks the child's IsLoading, so the child's changes must re-query the
            // save command.
            MonScriptViewModel.PropertyChanged += this.OnMonScriptViewModelPropertyChanged;
        }

        public MonScriptViewModel MonScriptViewModel
        {
            get => _monScriptViewModel;
            set => this.Set(ref _monScriptViewModel, value);
        }

        public BindableCollection<ScriptCategoryTreeItemViewModel> ScriptCategories
        {
            get => _scriptCategories;
            set => this.Set(ref _scriptCategories, value);
        }

        public TreeItemViewModel SelectedTreeItem
        {
            get => _selectedTreeItem;
            set
            {
                // The load runs only when the selection actually changes and the new item is a
                // script. It is started with Forget, so the setter returns before
                // MonScriptViewModel has the script. Selecting a category leaves the child
                // editor's last script in place.
                if (this.Set(ref _selectedTreeItem, value))
                    if (SelectedTreeItem is ScriptTreeItemViewModel script)
                        LoadSelectedScriptAsync(script).Forget();
            }
        }

        public bool ShowWhenIsScriptSelected
        {
            get => _showWhenIsScriptSelected;
            set => this.Set(ref _showWhenIsScriptSelected, value);
        }

        public BindableCollection<MenuItemViewModel> ContextMenu { get; set; }
        public ObservableCollection<MonScriptParameterValueType> ScriptParameterValueTypes { get; set; }
        /// <summary>
        /// Plain auto-properties without change notification; the parameter grids set them, and the
        /// delete commands read them.
        /// </summary>
        public MonScriptParameter SelectedScriptParameter { get; set; }
        public MonScriptReturnParameter SelectedReturnParameter { get; set; }
        /// <summary>
        /// Created on the first ReloadCustomCategoryColumns call and then refilled in place. Views
        /// bound to this instance therefore keep seeing updates.
        /// </summary>
        public ObservableCollection<AssetManagementCustomCategoryColumn> CustomCategoryColumns { get; set; }

        /// <summary>
        /// Bound as the save button tooltip; CanSave and ShowValidationErrors overwrite it with the
        /// current validation text.
        /// </summary>
        public string SaveButtonTooltip
        {
            get => _saveButtonTooltip;
            set => this.Set(ref _saveButtonTooltip, value);
        }

        #region Commands

        public ICommand ReloadDataCommand { get; private set; }
        public ICommand AddScriptCategoryCommand { get; private set; }
        public ICommand ChangeScriptCategoryCommand { get; private set; }
        public ICommand DeleteScriptCategoryCommand { get; private set; }
        public ICommand AddScriptCommand { get; private set; }
        public ICommand SaveScriptCommand { get; private set; }
        public ICommand DeleteScriptCommand { get; private set; }
        public ICommand AddScriptParameterCommand { get; set; }
        public ICommand DeleteScriptParameterCommand { get; set; }
        public ICommand EditCustomCategoryScriptParameter { get; private set; }
        public ICommand AddScriptReturnParameterCommand { get; set; }
        public ICommand DeleteScriptReturnParameterCommand { get; set; }
        public ICommand EditCustomCategoryScriptReturnParameter { get; private set; }
        public ICommand OnScriptReturnParameterCustomCategoryChangeCommand { get; private set; }
        public ICommand OnScriptParameterCustomCategoryChangeCommand { get; private set; }
        public ICommand ImportScriptCommand { get; set; }
        public ICommand ExportScriptCommand { get; set; }
        /// <summary>
        /// Typed as AsyncCommand, unlike the other commands, which are exposed as ICommand.
        /// </summary>
        public AsyncCommand OpenCustomCategorySettingsCommand { get; set; }
        public ICommand ChangeCategoryScriptCommand { get; private set; }
        public ICommand GenerateUniqueIdCommand { get; private set; }

        public bool IsLoading
        {
            get => _isLoading;
            set
            {
                // A change to IsLoading re-queries SaveScriptCommand, because CanSave refuses
                // while loading.
                if (this.Set(ref _isLoading, value) && this.SaveScriptCommand is AsyncCommand command)
                    command.RaiseCanExecuteChanged();
            }
        }

        #endregion

        #region Command Methods

        public string WaitContent
        {
            get => _waitContent;
            set => this.Set(ref _waitContent, value);
        }

        /// <summary>
        /// Execute starts the asynchronous reload without awaiting it, so the flag below is reset
        /// before the data arrives.
        /// </summary>
        public void Initialize()
        {
            ReloadDataCommand.Execute(null);
            ShowWhenIsScriptSelected = false;
        }

        /// <summary>
        /// Binds each command to its action and to an enable predicate. Category-level commands
        /// need a category selected. Script-level commands need a script selected, and the
        /// parameter delete commands need a selected row. Save uses CanSave, so it also requires a
        /// valid script and no load in progress. Move-to-category additionally requires a saved
        /// script.
        /// </summary>
        private void InitiateCommands()
        {
            ReloadDataCommand = new AsyncCommand(ReloadData);
            AddScriptCategoryCommand = new AsyncCommand(AddScriptCategory);
            ChangeScriptCategoryCommand = new AsyncCommand(ChangeScriptCategory, IsCategorySelected);
            DeleteScriptCategoryCommand = new AsyncCommand(DeleteScriptCategory, IsCategorySelected);
            AddScriptCommand = new DelegateCommand(AddScript, IsCategorySelected);
            SaveScriptCommand = new AsyncCommand(SaveScript, CanSave);
            DeleteScriptCommand = new AsyncCommand(DeleteScript, IsScriptSelected);
            AddScriptParameterCommand = new DelegateCommand(AddScriptParameter, IsScriptSelected);
            DeleteScriptParameterCommand = new DelegateCommand(DeleteScriptParameter, IsParameterSelected);
            EditCustomCategoryScriptParameter = new DelegateCommand(EditSelectedParameterCustomCategory, IsScriptSelected);
            AddScriptReturnParameterCommand = new DelegateCommand(AddScriptReturnParameter, IsScriptSelected);
            DeleteScriptReturnParameterCommand = new DelegateCommand(DeleteScriptReturnParameter, IsReturnParameterSelected);
            EditCustomCategoryScriptReturnParameter =
                new DelegateCommand(EditSelectedReturnParameterCustomCategory, IsScriptSelected);

            // These two take the raw event argument or bound row from the view, so they use the
            // generic DelegateCommand and have no predicate.
            OnScriptParameterCustomCategoryChangeCommand =
                new DelegateCommand<object>(OnScriptParameterCustomCategoryChange);

            OnScriptReturnParameterCustomCategoryChangeCommand =
                new DelegateCommand<object>(OnScriptReturnParameterCustomCategoryChange);

            ImportScriptCommand = new AsyncCommand(ImportScript, IsCategorySelected);
            ExportScriptCommand = new DelegateCommand(ExportScript, IsScriptSelected);
            ChangeCategoryScriptCommand = new AsyncCommand(ChangeCategoryScript, CanChangeCategory);

            OpenCustomCategorySettingsCommand = new AsyncCommand(OpenCustomCategorySettingsWindow);
            GenerateUniqueIdCommand = new DelegateCommand(GenerateUniqueId, IsScriptSelected);
        }

        /// <summary>
        /// Opens the custom category column settings dialog, then reloads the column list and
        /// refreshes the script's parameter lists against the new columns.
        /// </summary>
        private async Task OpenCustomCategorySettingsWindow()
        {
            // Web-account logins get a stop message and no dialog.
            if (TicketManager.LoginKind == WebLoginType.WebAccount)
            {
                _messageManager.Show(
                    LocalizedStrings.CustomCategoryLayoutViewModel_OpenSettingsWindow_Diese_Funktion_steht_WebAccounts_nicht_zur_verfügung_,
                    this.DisplayName, MessageBoxButton.OK, MessageBoxImage.Stop);
                return;
            }

            CustomCategoryColumnSettingsViewModel openSettingsResult =
                IoC.Get<CustomCategoryColumnSettingsViewModel>();
            // 980 by 580 with a minimum of 500 by 300. The last two arguments are the minWidth and
            // minHeight named at the KeepParameterValues dialog below.
            WindowSettings settings = WindowSettings.WithSize(980, 580, 500, 300);
            // Awaited before showing, so the dialog opens with its data initialized.
            await openSettingsResult.Initialize();
            await _windowManager.ShowDialogAsync(openSettingsResult, null, settings);
            using (IsLoadingHelper.Set(x => IsLoading = x))
            {
                // Columns may have been added, renamed or removed in the dialog, so the local list
                // is reloaded before validation reads it again.
                await ReloadCustomCategoryColumns();
                if (MonScriptViewModel == null)
                    return;
                // Clearing and re-adding the same parameter objects raises collection
                // notifications, so bound rows redraw against the reloaded CustomCategoryColumns
                // without losing unsaved edits.
                List<MonScriptParameter> existingParameters = new List<MonScriptParameter>(MonScriptViewModel.Parameters);
                MonScriptViewModel.Parameters.Clear();
                MonScriptViewModel.Parameters.AddRange(existingParameters);
                List<MonScriptReturnParameter> existingReturnParameters =
                    new List<MonScriptReturnParameter>(MonScriptViewModel.ReturnParameters);
                MonScriptViewModel.ReturnParameters.Clear();
                MonScriptViewModel.ReturnParameters.AddRange(existingReturnParameters);
            }
        }

        /// <summary>
        /// Assigns a fresh GUID string to the script's UniqueId. .rsf import uses that id to find
        /// an existing script and overwrite it instead of adding a duplicate.
        /// </summary>
        private void GenerateUniqueId()
        {
            if (MonScriptViewModel is null)
                return;

            MonScriptViewModel.UniqueId = Guid.NewGuid().ToString();
        }

        /// <summary>
        /// Lets the user pick several script files, then dispatches them by extension. The .amp
        /// files are processed first, then .rsf, then .ps1, each group by its own importer.
        /// </summary>
        private async Task ImportScript()
        {
            using (IsLoadingHelper.Set(f => IsLoading = f))
            {
                string[] filePaths;
                using (OpenFileDialog fileDialog = new OpenFileDialog())
                {
                    fileDialog.Filter = "AMP/RSF Script|*.amp;*.rsf|PowerShell Script|*.ps1";
                    fileDialog.FilterIndex = 0;
                    fileDialog.RestoreDirectory = true;
                    fileDialog.Multiselect = true;
                    // Cancelling leaves the using blocks at once, so nothing is imported.
                    if (fileDialog.ShowDialog() != DialogResult.OK)
                        return;

                    filePaths = fileDialog.FileNames;
                }

                // Extensions are compared case-insensitively, so "Check.PS1" lands in the .ps1
                // group.
                await ImportAmpFiles(filePaths.Where(x => Path.GetExtension(x)
                    .Equals(".amp", StringComparison.InvariantCultureIgnoreCase)).ToArray());
                await ImportRsfFiles(filePaths.Where(x => Path.GetExtension(x)
                    .Equals(".rsf", StringComparison.InvariantCultureIgnoreCase)).ToArray());
                await ImportPs1Files(filePaths.Where(x => Path.GetExtension(x)
                    .Equals(".ps1", StringComparison.InvariantCultureIgnoreCase)).ToArray());
            }
        }

        /// <summary>
        /// Imports XML policy files that wrap a PowerShell script. Each file becomes a new script
        /// under the category taken from SelectedTreeItem, with parameters built from the policy's
        /// input arguments, and is saved immediately.
        /// </summary>
        private async Task ImportAmpFiles(string[] filePaths)
        {
            // Asked once before the loop and regardless of how many paths were passed, including
            // none. Only Yes continues; No and Cancel skip the .amp group, while the .rsf and .ps1
            // groups still run.
            var result = _messageManager.Show(LocalizedStrings.ScriptSettingsViewModel_ScriptImportWarning, this.DisplayName,
                MessageBoxButton.YesNoCancel, MessageBoxImage.None);
            if (result != MessageBoxResult.Yes)
                return;

            ScriptCategoryTreeItemViewModel category = (ScriptCategoryTreeItemViewModel)SelectedTreeItem;
            foreach (string filePath in filePaths)
            {
                Policy amptScript;
                // The file is opened for reading and deserialized as a Policy with XmlSerializer.
                using (FileStream stream = new FileStream(filePath, FileMode.Open))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(Policy));
                    amptScript = (Policy)serializer.Deserialize(stream);
                }

                // The PowerShell activity sits at a fixed path inside the policy's sequence; a
                // policy without it yields null here.
                RunPowerShellScript? powerShellScript =
                    amptScript.Activity.PolicySequence.PolicySequenceActivities.RunPowerShellScript;
                if (powerShellScript is null)
                {
                    _messageManager.ShowError(LocalizedStrings.ScriptSettingsViewModel_NoScriptFoundError,
                        LocalizedStrings.Error, MessageBoxButton.OK, MessageBoxImage.Stop);
                    // return ends the whole .amp loop, so files after the one without a script are
                    // not imported; earlier files stay saved.
                    return;
                }

                // The stored script text is Base64 and decodes as UTF-16LE via Encoding.Unicode.
                // Exit codes default to 0/2/1 for success/warning/error, which are distinct and
                // pass SaveScript's check.
                MonScriptDTO newScript = new MonScriptDTO
                {
                    Name = Path.GetFileNameWithoutExtension(filePath),
                    Script = Encoding.Unicode.GetString(Convert.FromBase64String(powerShellScript.Script)),
                    ScriptType = MonScriptType.NormalScript,
                    MonScriptCategoryI3D = category.ScriptCategory.I3D,
                    ExitCodeSuccess = 0,
                    ExitCodeWarning = 2,
                    ExitCodeError = 1
                };

                // Each script needs its own tree item instance from the container.
                ScriptTreeItemViewModel scriptTreeItem = IoC.Get<ScriptTreeItemViewModel>();
                scriptTreeItem.Initialize(newScript);
                category?.ScriptCategory?.MonScripts?.Add(newScript);
                category?.Children.AddSorted(scriptTreeItem, x => x.DisplayText);
                category.IsExpanded = true;
                // Writes the field directly so the setter's fire-and-forget load does not start;
                // the awaited LoadData below loads the script instead.
                this.Set(ref _selectedTreeItem, scriptTreeItem, nameof(SelectedTreeItem));

                // Parameters are added only after LoadData has loaded the new script into the
                // child editor.
                await MonScriptViewModel.LoadData(scriptTreeItem.MonScript);
                foreach (InArg parameter in powerShellScript.RunPowerShellScriptInArgs.InArg)
                {
                    // The default value comes from the policy variable whose Name matches the
                    // argument's Key, ignoring case; no match leaves DefaultValue null.
                    Variable? variable = amptScript.Activity.PolicySequence.PolicySequenceVariables.Variable.FirstOrDefault(x =>
                        x.Name.Equals(parameter.Key, StringComparison.InvariantCultureIgnoreCase));
                    MonScriptViewModel.Parameters.Add(new MonScriptParameter
                    {
                        DisplayName = parameter.DisplayArg.Substring(parameter.DisplayArg.IndexOf(".", StringComparison.InvariantCultureIgnoreCase) + 1),
                        ParameterName = "@" + parameter.Name,
                        ValueType = this.StringToParameterValueType(parameter.ArgType),
                        ScriptI3D = MonScriptViewModel.MonScriptModel.I3D,
                        DefaultValue = variable?.Default
                    });
                }

                // Each file is saved as soon as it is built, before the next file is read.
                await SaveScript();
            }
        }

        /// <summary>
        /// Imports JSON files in the format ExportScript writes. A file whose script UniqueId
        /// matches an existing script overwrites that script; any other file becomes a new script
        /// in the selected category. A failure on one file rolls back that file's tree changes and
        /// moves on to the next.
        /// </summary>
        private async Task ImportRsfFiles(string[] filePaths)
        {
            ScriptCategoryTreeItemViewModel category = (ScriptCategoryTreeItemViewModel)SelectedTreeItem;

            foreach (string filePath in filePaths)
            {
                MonScriptDTO newScript = null;
                ScriptTreeItemViewModel scriptTreeItem = null;
                try
                {
                    string fileContent = File.ReadAllText(filePath);
                    // Newtonsoft returns null for an empty file or a literal null, and such files
                    // are skipped.
                    MonScriptModel? rsfScript = JsonConvert.DeserializeObject<MonScriptModel>(fileContent);
                    if (rsfScript is null)
                        continue;

                    // Only a non-blank UniqueId is used for matching; scripts without one are
                    // always added as new.
                    if (!string.IsNullOrWhiteSpace(rsfScript.Script.UniqueId))
                    {
                        // Searches every category's children, compared ignoring case, so a match
                        // may live in another category than the selected one.
                        ScriptTreeItemViewModel? existingScript = this.ScriptCategories.SelectMany(x => x.Children)
                            .Cast<ScriptTreeItemViewModel>()
                            .FirstOrDefault(x => x.MonScript.UniqueId?.Equals(rsfScript.Script.UniqueId,
                                                     StringComparison.InvariantCultureIgnoreCase) ?? false);
                        if (existingScript is not null)
                        {
                            await this.OverwriteScript(existingScript, rsfScript);
                            continue;
                        }
                    }

                    // Starts from the exported script data. I3D is reset to 0, the value unsaved
                    // scripts carry elsewhere in this class, and the script is placed in the
                    // selected category.
                    newScript = rsfScript.Script.ToDto();
                    newScript.I3D = 0;
                    newScript.MonScriptCategoryI3D = category.ScriptCategory.I3D;

                    scriptTreeItem = IoC.Get<ScriptTreeItemViewModel>();
                    scriptTreeItem.Initialize(newScript);
                    category?.ScriptCategory?.MonScripts?.Add(newScript);
                    category?.Children.AddSorted(scriptTreeItem, x => x.DisplayText);
                    category.IsExpanded = true;
                    // Direct field write skips the setter's automatic load, as in the .amp
                    // importer.
                    this.Set(ref _selectedTreeItem, scriptTreeItem, nameof(SelectedTreeItem));

                    await MonScriptViewModel.LoadData(scriptTreeItem.MonScript);
                    rsfScript.Parameters.ForEach(x => MonScriptViewModel.Parameters.Add(x));
                    // Parameters are added as deserialized, after LoadData; ReturnParameters is
                    // null-guarded because older or hand-made files may omit it.
                    rsfScript.ReturnParameters?.ForEach(x => MonScriptViewModel.ReturnParameters.Add(x));

                    // ExportScript clears every column id, so an exported file with any return
                    // parameter, or with any custom-category parameter, takes this branch. The
                    // script then stays unsaved in the tree for the user to assign columns and
                    // save.
                    if (RequiresCustomCategoryConfiguration())
                    {
                        _messageManager.Show(
                            LocalizedStrings.ScriptSettingsViewModel_ImportRequiresCustomCategoryConfiguration,
                            this.DisplayName, MessageBoxButton.OK, MessageBoxImage.Information);
                    }
                    else
                    {
                        await SaveScript();
                    }
                }
                catch (Exception exc)
                {
                    if (newScript != null)
                        category?.ScriptCategory?.MonScripts?.Remove(newScript);
                    if (scriptTreeItem != null)
                        category?.Children?.Remove(scriptTreeItem);

                    this.Set(ref _selectedTreeItem, category, nameof(SelectedTreeItem));
                    DocuBoardLogging.DocuBoardUiLogger.Error("Script import failed", exc);
                    _messageManager.ShowError(LocalizedStrings.ScriptSettingsViewModel_ImportScriptError,
                        LocalizedStrings.Error, MessageBoxButton.OK, MessageBoxImage.Stop);
                }
            }
        }

        /// <summary>
        /// True when a custom-category parameter has no column, or when any return parameter has no
        /// column, either null or 0. For example, an integer parameter with no column and one
        /// return parameter with column 5 gives false. Changing that return parameter's column to
        /// null gives true.
        /// </summary>
        private bool RequiresCustomCategoryConfiguration()
        {
            bool requiresParameterCustomCategory = MonScriptViewModel.Parameters.Any(x =>
                x.ValueType == MonScriptParameterValueType.AssetManagementCustomCategory &&
                (x.AssetManagementCustomCategoryColumnI3D == null ||
                 x.AssetManagementCustomCategoryColumnI3D == 0));
            bool requiresReturnParameterCustomCategory = MonScriptViewModel.ReturnParameters.Any(x =>
                x.AssetManagementCustomCategoryColumnI3D == null || x.AssetManagementCustomCategoryColumnI3D == 0);

            return requiresParameterCustomCategory || requiresReturnParameterCustomCategory;
        }

        /// <summary>
        /// Replaces an existing script with the contents of an .rsf file. Parameters whose default
        /// or type changed are listed for the user first, and cancelling that dialog stops the
        /// overwrite. The server's parameter rows are then deleted and the lists rebuilt from the
        /// file. Identity fields, custom-category parameters and column assignments are carried
        /// over from the existing script.
        /// </summary>
        private async Task OverwriteScript(ScriptTreeItemViewModel existingScript, MonScriptModel rsfScript)
        {
            MonScriptDTO updatedScript = rsfScript.Script.ToDto();

            // Both lists are read from the server by script id, not from the editor, so unsaved
            // edits to the existing script are not compared.
            List<MonScriptParameterDTO> existingParameters = await this._scriptService.GetScriptParametersByFilter(new MonScriptParameterFilter()
            {
                ScriptI3Ds = existingScript.MonScript.I3D.ObjectToList()
            });
            List<MonScriptReturnParameterDTO> existingReturnParameters = await this._scriptService
                .GetScriptReturnParametersByFilter(new MonScriptReturnParameterFilter()
                {
                    ScriptI3Ds = existingScript.MonScript.I3D.ObjectToList()
                });
            ObservableCollection<ParameterComparison> oldDefaults = new ObservableCollection<ParameterComparison>();
            // Only parameters present both in the file and on the server, matched by name ignoring
            // case, are compared; custom-category parameters are left out. For example, "@Port"
            // with server default "80" and file default "8080" is listed as a value change.
            foreach (MonScriptParameter newParam in rsfScript.Parameters)
            {
                MonScriptParameterDTO? existingParam = existingParameters.FirstOrDefault(p =>
                    p.ParameterName?.Equals(newParam.ParameterName, StringComparison.OrdinalIgnoreCase) ?? false);
                if ((existingParam != null) && (existingParam.ValueType != MonScriptParameterValueType.AssetManagementCustomCategory))
                {
                    bool isValueChanged = (existingParam.DefaultValue != newParam.DefaultValue);
                    bool isTypeChanged = (existingParam.ValueType != newParam.ValueType);
                    if (isValueChanged || isTypeChanged)
                    {
                        oldDefaults.Add(new ParameterComparison(newParam.ParameterName, existingParam.DisplayName ?? (existingParam.ParameterName), newParam.DisplayName ?? (newParam.ParameterName), existingParam.DefaultValue, newParam.DefaultValue, existingParam.ValueType, newParam.ValueType));
                    }
                }
            }

            if (oldDefaults.Any())
            {
                KeepParameterValuesViewModel waitingWindow = IoC.Get<KeepParameterValuesViewModel>();
                waitingWindow.Initialize(oldDefaults);
                WindowSettings settings = WindowSettings.WithSize(850, 450, minWidth: 750, minHeight: 350);

                // The negation lifts over bool?, and ?? true then turns a null result into true.
                // The overwrite therefore continues only when the dialog returns true; false or a
                // closed dialog both return here.
                if (!await this._windowManager.ShowDialogAsync(waitingWindow, settings: settings) ?? true)
                {
                    return;
                }
            }

            // Every stored parameter and return parameter of the script is deleted on the server
            // before the rebuild, so the rebuilt lists are the full new set.
            await _scriptService.DeleteScriptParameters(new MonScriptParameterFilter()
            {
                ScriptI3Ds = existingScript.MonScript.I3D.ObjectToList()
            });
            await _scriptService.DeleteScriptReturnParameters(new MonScriptReturnParameterFilter()
            {
                ScriptI3Ds = existingScript.MonScript.I3D.ObjectToList()
            });

            // Id, category, name, third-party identifier and article code stay those of the
            // existing script; every other field comes from the file.
            updatedScript.I3D = existingScript.MonScript.I3D;
            updatedScript.MonScriptCategoryI3D = existingScript.MonScript.MonScriptCategoryI3D;
            updatedScript.Name = existingScript.MonScript.Name;
            updatedScript.ThirdPartyIdentifier = existingScript.MonScript.ThirdPartyIdentifier;
            updatedScript.ArticleCode = existingScript.MonScript.ArticleCode;

            // Reinitializes the existing tree item in place and selects it through the field,
            // which skips the setter's load; LoadData is awaited right after.
            existingScript.Initialize(updatedScript);
            this.Set(ref _selectedTreeItem, existingScript, nameof(SelectedTreeItem));
            await MonScriptViewModel.LoadData(existingScript.MonScript);

            foreach (MonScriptParameter newParam in rsfScript.Parameters)
            {
                MonScriptParameterDTO? existingParam = existingParameters.FirstOrDefault(p =>
                    p.ParameterName?.Equals(newParam.ParameterName, StringComparison.OrdinalIgnoreCase) ?? false);
                if ((existingParam != null) &&
                    existingParam.ValueType == MonScriptParameterValueType.AssetManagementCustomCategory)
                {
                    // A custom-category parameter on the server wins over the file's version and
                    // is copied with its column. Its ids are cleared, because the row it came from
                    // was just deleted.
                    MonScriptParameter parsedParameter = new MonScriptParameter(existingParam)
                    {
                        I3D = 0,
                        ScriptI3D = 0
                    };

                    MonScriptViewModel.Parameters.Add(parsedParameter);
                    continue;
                }

                ParameterComparison? defaultsDecision =
                    oldDefaults.FirstOrDefault(c =>
                        c.ParameterName?.Equals(newParam.ParameterName, StringComparison.OrdinalIgnoreCase) ?? false);
                // The old default is kept only when the user chose to keep it and the type change
                // is not marked incompatible.
                if (defaultsDecision?.KeepOldValue == true && !defaultsDecision.IsTypeChangeIncompatible &&
                    existingParam != null)
                {
                    newParam.DefaultValue = existingParam.DefaultValue;
                }

                // The server's column assignment replaces whatever the file carries, which for
                // exported files is null.
                if (existingParam?.AssetManagementCustomCategoryColumnI3D != null)
                {
                    newParam.AssetManagementCustomCategoryColumnI3D =
                        existingParam.AssetManagementCustomCategoryColumnI3D;
                }

                MonScriptViewModel.Parameters.Add(newParam);
            }

            foreach (MonScriptReturnParameter newReturnParam in rsfScript.ReturnParameters ?? Enumerable.Empty<MonScriptReturnParameter>())
            {
                MonScriptReturnParameterDTO? existingReturnParam = existingReturnParameters.FirstOrDefault(p =>
                    p.ParameterName?.Equals(newReturnParam.ParameterName, StringComparison.OrdinalIgnoreCase) ?? false);

                // null is not equal to 0, so a server row with a null column also copies null onto
                // the new return parameter; only a stored 0 leaves the file's value.
                if ((existingReturnParam != null) &&
                    existingReturnParam.AssetManagementCustomCategoryColumnI3D != 0)
                {
                    newReturnParam.AssetManagementCustomCategoryColumnI3D =
                        existingReturnParam.AssetManagementCustomCategoryColumnI3D;
                }

                MonScriptViewModel.ReturnParameters.Add(newReturnParam);
            }

            // Same rule as new imports: the script is saved only when no column assignment is
            // missing; otherwise it stays in the editor unsaved.
            if (RequiresCustomCategoryConfiguration())
            {
                _messageManager.Show(
                    LocalizedStrings.ScriptSettingsViewModel_ImportRequiresCustomCategoryConfiguration,
                    this.DisplayName, MessageBoxButton.OK, MessageBoxImage.Information);
            }
            else
            {
                await SaveScript();
            }
        }

        /// <summary>
        /// Imports plain PowerShell files as new scripts in the category taken from
        /// SelectedTreeItem. Blank files are skipped. Each script gets one string parameter and one
        /// string return parameter as placeholders.
        /// </summary>
        private async Task ImportPs1Files(string[] filePaths)
        {
            ScriptCategoryTreeItemViewModel category = (ScriptCategoryTreeItemViewModel)SelectedTreeItem;

            foreach (string filePath in filePaths)
            {
                string scriptContent = File.ReadAllText(filePath);
                if (string.IsNullOrWhiteSpace(scriptContent))
                    continue;

                // The description records the source file name, for example "Import: Check.ps1".
                // This is the only importer that sets ScriptKind.
                MonScriptDTO newScript = new MonScriptDTO
                {
                    Script = scriptContent,
                    ExitCodeError = 1,
                    ExitCodeWarning = 2,
                    ExitCodeSuccess = 0,
                    Description = "Import: " + Path.GetFileName(filePath),
                    Name = Path.GetFileNameWithoutExtension(filePath),
                    ScriptKind = MonScriptKind.PowerShell,
                    ScriptType = MonScriptType.NormalScript,
                    MonScriptCategoryI3D = category.ScriptCategory.I3D
                };

                ScriptTreeItemViewModel scriptTreeItem = IoC.Get<ScriptTreeItemViewModel>();
                scriptTreeItem.Initialize(newScript);
                category?.ScriptCategory?.MonScripts?.Add(newScript);
                category?.Children.AddSorted(scriptTreeItem, x => x.DisplayText);
                if (category != null)
                    category.IsExpanded = true;
                // Field write skips the setter's automatic load; LoadData below is awaited
                // instead.
                this.Set(ref _selectedTreeItem, scriptTreeItem, nameof(SelectedTreeItem));

                await MonScriptViewModel.LoadData(scriptTreeItem.MonScript);
                MonScriptViewModel.Parameters.Add(new MonScriptParameter
                {
                    DisplayName = "Parameter",
                    ParameterName = "@Parameter",
                    ValueType = MonScriptParameterValueType.String
                });
                // This return parameter gets no column here, so whether the file is saved now
                // depends on what RequiresCustomCategoryConfiguration finds for it.
                MonScriptViewModel.ReturnParameters.Add(new MonScriptReturnParameter
                {
                    DisplayName = "Result",
                    ParameterName = "Result",
                    ValueType = MonScriptReturnParameterValueType.String
                });

                if (RequiresCustomCategoryConfiguration())
                {
                    _messageManager.Show(
                        LocalizedStrings.ScriptSettingsViewModel_ImportRequiresCustomCategoryConfiguration,
                        this.DisplayName, MessageBoxButton.OK, MessageBoxImage.Information);
                }
                else
                {
                    await SaveScript();
                }
            }
        }

        /// <summary>
        /// Writes the edited script and its parameters to an .rsf JSON file, the format
        /// ImportRsfFiles reads, with every custom category column id removed.
        /// </summary>
        private void ExportScript()
        {
            string fileName = MonScriptViewModel.MonScriptModel.Name + ".rsf";
            // Each character not allowed in file names becomes "_", so "Disk:C" gives
            // "Disk_C.rsf".
            fileName = Path.GetInvalidFileNameChars()
                .Aggregate(fileName, (current, c) => current.Replace(c, '_'));
            using (IsLoadingHelper.Set(f => IsLoading = f))
            {
                using SaveFileDialog fileDialog = new SaveFileDialog();
                fileDialog.Filter = "RMM Script(*.rsf)|*.rsf";
                fileDialog.FilterIndex = 0;
                fileDialog.RestoreDirectory = true;
                fileDialog.DefaultExt = ".rsf";
                fileDialog.FileName = fileName;
                if (fileDialog.ShowDialog() != DialogResult.OK)
                    return;

                // Round-tripping through ToDto builds new parameter objects, so clearing their
                // column ids does not touch the lists being edited.
                List<MonScriptParameter> ampParameters = MonScriptViewModel.Parameters
                    .Select(x => new MonScriptParameter(x.ToDto())).ToList();
                foreach (MonScriptParameter parameter in ampParameters)
                {
                    parameter.AssetManagementCustomCategoryColumnI3D = null;
                }

                List<MonScriptReturnParameter> ampReturnParameters = MonScriptViewModel.ReturnParameters
                    .Select(x => new MonScriptReturnParameter(x.ToDto())).ToList();
                foreach (MonScriptReturnParameter parameter in ampReturnParameters)
                {
                    parameter.AssetManagementCustomCategoryColumnI3D = null;
                }

                MonScriptModel monScript = new MonScriptModel
                {
                    Script = new MonScript(MonScriptViewModel.MonScriptModel),
                    Parameters = ampParameters,
                    ReturnParameters = ampReturnParameters
                };

                // The exported JSON keeps the script's UniqueId, which lets a later import find
                // and overwrite this script.
                File.WriteAllText(fileDialog.FileName, Newtonsoft.Json.JsonConvert.SerializeObject(monScript));
            }
        }

        /// <summary>
        /// Maps .NET type names from .amp arguments; "System.Int32" becomes Integer, and every
        /// other text, including null, becomes String.
        /// </summary>
        private MonScriptParameterValueType StringToParameterValueType(string parameter)
        {
            switch (parameter)
            {
                case "System.Int32":
                    return MonScriptParameterValueType.Integer;
                case "System.String":
                    return MonScriptParameterValueType.String;
                default:
                    return MonScriptParameterValueType.String;
            }
        }

        /// <summary>
        /// Appends a placeholder string parameter linked to the current script's id, which is 0
        /// while the script is unsaved.
        /// </summary>
        private void AddScriptParameter()
        {
            this.MonScriptViewModel.Parameters.Add(new MonScriptParameter
            {
                DisplayName = LocalizedStrings.Neu,
                ParameterName = LocalizedStrings.ScriptSettingsViewModel_AddParameter_ParamName,
                ValueType = MonScriptParameterValueType.String,
                ScriptI3D = MonScriptViewModel.MonScriptModel.I3D,
                AssetManagementCustomCategoryColumnI3D = null
            });
        }

        /// <summary>
        /// Runs only with a selected parameter. Stored parameters (I3D above 0) are queued for
        /// deletion at the next SaveScript, while unsaved ones are only removed from the list.
        /// </summary>
        private void DeleteScriptParameter()
        {
            if (this.SelectedScriptParameter.I3D > 0)
                this.MonScriptViewModel.DeletedParameters.Add(this.SelectedScriptParameter);

            this.MonScriptViewModel.Parameters.Remove(this.SelectedScriptParameter);
        }

        /// <summary>
        /// Placeholder return parameter with no column; validation blocks saving until one is
        /// assigned.
        /// </summary>
        private void AddScriptReturnParameter()
        {
            this.MonScriptViewModel.ReturnParameters.Add(new MonScriptReturnParameter
            {
                DisplayName = LocalizedStrings.Blank,
                ParameterName = LocalizedStrings.ScriptSettingsViewModel_AddParameter_ParamName,
                ValueType = MonScriptReturnParameterValueType.String,
                ScriptI3D = MonScriptViewModel.MonScriptModel.I3D
            });
        }

        /// <summary>
        /// Same queue-or-drop rule as for input parameters.
        /// </summary>
        private void DeleteScriptReturnParameter()
        {
            if (this.SelectedReturnParameter.I3D > 0)
                this.MonScriptViewModel.DeletedReturnParameters.Add(this.SelectedReturnParameter);

            this.MonScriptViewModel.ReturnParameters.Remove(this.SelectedReturnParameter);
        }

        private bool IsReturnParameterSelected()
        {
            return this.SelectedReturnParameter is not null;
        }

        private void EditSelectedParameterCustomCategory()
        {
            this.OpenScriptCustomCategoryColumnManagement(this.SelectedScriptParameter);
        }

        private void EditSelectedReturnParameterCustomCategory()
        {
            OpenScriptReturnParameterCustomCategoryColumnManagement(this.SelectedReturnParameter);
        }

        /// <summary>
        /// Handles a DevExpress ComboBoxEdit value change in a parameter row; the edited parameter
        /// is the combo's DataContext.
        /// </summary>
        private void OnScriptParameterCustomCategoryChange(object args)
        {
            if (!(args is EditValueChangedEventArgs cbEditValueChanged)
                || !(cbEditValueChanged.Source is ComboBoxEdit comboBox))
                return;

            int selectedValue;
            // Only an int selection is applied, so clearing the combo does not clear an existing
            // assignment here.
            if (comboBox.EditValue is int temp)
            {
                selectedValue = temp;
            }
            else
            {
                // Wrong value type
                return;
            }

            if (comboBox.DataContext is MonScriptParameter parameter)
            {
                this.SetSelectedParameterCustomCategoryColumn(parameter, selectedValue);
            }
        }

        /// <summary>
        /// Receives the bound return parameter itself after the binding has already written the
        /// chosen column id. Applying it again also derives the parameter's ValueType from the
        /// column.
        /// </summary>
        private void OnScriptReturnParameterCustomCategoryChange(object args)
        {
            if (!(args is MonScriptReturnParameter returnParameter))
                return;

            int selectedValue;
            // A null column id means the selection was cleared; the ValueType is then left as it
            // is.
            if (returnParameter.AssetManagementCustomCategoryColumnI3D is int temp)
            {
                selectedValue = temp;
            }
            else
            {
                // Null is selected (remove selection)
                return;
            }

            SetSelectedReturnParameterCustomCategoryColumn(returnParameter, selectedValue);
        }

        /// <summary>
        /// Drives IsLoading around the child's load, which keeps the save command disabled until
        /// the load finishes.
        /// </summary>
        private async Task LoadSelectedScriptAsync(ScriptTreeItemViewModel script)
        {
            using (IsLoadingHelper.Set(x => IsLoading = x))
            {
                await MonScriptViewModel.LoadData(script.MonScript);
            }
        }

        /// <summary>
        /// The child's own IsLoading shares this name, so the nameof comparison matches the child's
        /// property, and Save is re-queried when it changes.
        /// </summary>
        private void OnMonScriptViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(this.IsLoading))
            {
                if (this.SaveScriptCommand is AsyncCommand command)
                    command.RaiseCanExecuteChanged();
            }
        }

        #endregion

        #region General Methods

        /// <summary>
        /// Reloads categories with their scripts and the custom category columns, then rebuilds the
        /// tree. Columns are loaded before the tree so validation has them when a script is
        /// selected.
        /// </summary>
        private async Task ReloadData()
        {
            WaitContent = LocalizedStrings.LadeDaten;
            using (IsLoadingHelper.Set(x => IsLoading = x))
            {
                var result = (await _scriptService.GetMonScriptCategoriesByFilter(new MonScriptCategoryFilter
                {
                    WithScripts = true
                }));

                // The result's list becomes the cache directly; later edits patch this same list.
                _loadedScriptCategories = result.Data;

                await ReloadCustomCategoryColumns();

                CreateCategoryTree();
            }
        }

        /// <summary>
        /// Loads all custom category columns including their categories, wrapped as models and
        /// sorted by name.
        /// </summary>
        private async Task ReloadCustomCategoryColumns()

        {
            Result<List<AssetManagementCustomCategoryColumnDTO>> result =
                await _customCategoryService.GetAssetManagementCustomCategoryColumnsByFilter(
                    new AssetManagementCustomCategoryColumnFilter
                    {
                        Include = AssetManagementCustomCategoryColumnFilterInclude.AssetManagementCustomCategories
                    });

            // Deferred query; it is enumerated exactly once, in whichever branch runs below.
            var customCategories = result.Data
                .Select(x => new AssetManagementCustomCategoryColumn(x))
                .OrderBy(x => x.Name);

            if (this.CustomCategoryColumns == null)
            {
                this.CustomCategoryColumns = customCategories.ToObservableCollection();
            }
            else
            {
                this.CustomCategoryColumns.Clear();
                this.CustomCategoryColumns.AddRange(customCategories);
            }
        }

        private bool IsCategorySelected()
        {
            return this.SelectedTreeItem is ScriptCategoryTreeItemViewModel;
        }

        /// <summary>
        /// Save is allowed only when validation passes and neither this screen nor the child editor
        /// is loading. It also writes the validation text to the tooltip, so every CanExecute query
        /// refreshes the tooltip.
        /// </summary>
        public bool CanSave()
        {
            var validationErrorsText = this.GetValidationErrorsText();
            this.SaveButtonTooltip = validationErrorsText;

            return 
                   validationErrorsText == null 
                   && IsLoading == false 
                   && _monScriptViewModel.IsLoading == false;
        }

        /// <summary>
        /// Returns the first failing rule's message, or null. Rules are checked in order: a script
        /// is selected, the name is not blank, custom-category parameters have a column, those
        /// columns exist in CustomCategoryColumns, and every return parameter has a column.
        /// </summary>
        public string? GetValidationErrorsText()
        {
            if (!IsScriptSelected())
            {
                return LocalizedStrings.ScriptSettingsViewModel_ShowValidationErrors_KeinSkriptAusgewählt;
            }

            if (string.IsNullOrWhiteSpace(MonScriptViewModel.Name))
            {
                return LocalizedStrings.ScriptSettingsViewModel_ShowValidationErrors_SkriptNameDarfNichtLeerSein;
            }

            List<MonScriptParameter> customCategoryParameters = this.MonScriptViewModel.Parameters
                .Where(x => x.ValueType == MonScriptParameterValueType.AssetManagementCustomCategory).ToList();

            // For example, a custom-category parameter "Owner" with no column yields the message
            // filled with "Owner".
            List<MonScriptParameter> parametersWithoutCustomCategory = customCategoryParameters
                .Where(x => !x.AssetManagementCustomCategoryColumnI3D.HasValue).ToList();
            if (parametersWithoutCustomCategory.Any())
            {
                string parameterList =
                    string.Join(", ", parametersWithoutCustomCategory.Select(x => x.DisplayName));
                return string.Format(
                    LocalizedStrings.ScriptSettingsViewModel_ShowValidationErrors_ParameterNichtZugewiesen,
                    parameterList);
            }

            // Catches columns that are assigned but no longer loaded, for example after the column
            // was removed in the settings dialog.
            List<MonScriptParameter> parametersWithMissingCustomCategory = customCategoryParameters
                .Where(x => x.AssetManagementCustomCategoryColumnI3D.HasValue
                            && !CustomCategoryColumns.Any(y => y.I3D == x.AssetManagementCustomCategoryColumnI3D))
                .ToList();
            if (parametersWithMissingCustomCategory.Any())
            {
                string parameterList =
                    string.Join(", ",
                        parametersWithMissingCustomCategory.Select(x => x.DisplayName));
                return string.Format(
                    LocalizedStrings.ScriptSettingsViewModel_ShowValidationErrors_ParameterNichtVorhanden,
                    parameterList);
            }

            // Return parameters of any value type need a column; they are listed by ParameterName,
            // while input parameters are listed by DisplayName.
            List<MonScriptReturnParameter> returnParametersWithoutCustomCategory = this.MonScriptViewModel.ReturnParameters
                .EmptyIfNull()
                .Where(x => !x.AssetManagementCustomCategoryColumnI3D.HasValue).ToList();

            if (returnParametersWithoutCustomCategory.Any())
            {
                string returnParameterList =
                    string.Join(", ", returnParametersWithoutCustomCategory.Select(x => x.ParameterName));
                return string.Format(
                    LocalizedStrings.ScriptSettingsViewModel_ShowValidationErrors_RückgabeParameterNichtZugewiesen,
                    returnParameterList);
            }

            return null;
        }

        public void ShowValidationErrors()
        {
            this.SaveButtonTooltip = this.GetValidationErrorsText();
        }

        /// <summary>
        /// Moving requires a saved script (I3D above 0) with a non-blank name.
        /// </summary>
        public bool CanChangeCategory()
        {
            return IsScriptSelected() &&
                   !string.IsNullOrWhiteSpace(MonScriptViewModel.Name) &&
                   MonScriptViewModel.MonScriptModel.I3D > 0;
        }

        /// <summary>
        /// Also updates ShowWhenIsScriptSelected, so each predicate call that goes through here
        /// refreshes that flag.
        /// </summary>
        private bool IsScriptSelected()
        {
            this.ShowWhenIsScriptSelected = this.SelectedTreeItem is ScriptTreeItemViewModel;
            return SelectedTreeItem is ScriptTreeItemViewModel;
        }

        private bool IsParameterSelected()
        {
            return this.SelectedScriptParameter is not null;
        }

        #endregion

        #region Confirm Methods

        /// <summary>
        /// Shows the category dialog for a new DTO. Only a true result adds the category to the
        /// tree in sorted order, selects it and appends it to the cache.
        /// </summary>
        private async Task AddScriptCategory()
        {
            AddMonScriptCategoryViewModel newCategory = new AddMonScriptCategoryViewModel(new MonScriptCategoryDTO());
            // A != true check covers both false and null, so closing the dialog adds nothing.
            if (await _windowManager.ShowDialogAsync(newCategory, null,
                this.GetAddScriptCategorySettings()) != true)
                return;

            ScriptCategoryTreeItemViewModel newCategoryTreeItem = IoC.Get<ScriptCategoryTreeItemViewModel>();
            newCategoryTreeItem.Initialize(newCategory.Category);
            ScriptCategories.AddSorted(newCategoryTreeItem, x => x.DisplayText);
            SelectedTreeItem = newCategoryTreeItem;
            _loadedScriptCategories.Add(newCategory.Category);
        }

        /// <summary>
        /// Edits the selected category in the same dialog, then replaces the cached DTO with the
        /// same I3D and hands the result to the tree item.
        /// </summary>
        private async Task ChangeScriptCategory()
        {
            ScriptCategoryTreeItemViewModel selectedScriptCategory = (ScriptCategoryTreeItemViewModel)SelectedTreeItem;
            AddMonScriptCategoryViewModel changeCategory =
                new AddMonScriptCategoryViewModel(selectedScriptCategory.ScriptCategory, true);
            if (await _windowManager.ShowDialogAsync(changeCategory, null,
                this.GetAddScriptCategorySettings()) != true)
                return;

            // FindIndex gives -1 when the id is not cached, and the cache is then left as it is.
            int index = _loadedScriptCategories.FindIndex(x => x.I3D == changeCategory.Category.I3D);
            if (index >= 0)
                this._loadedScriptCategories[index] = changeCategory.Category;

            selectedScriptCategory.ScriptCategory = changeCategory.Category;
        }

        /// <summary>
        /// After a Yes confirmation, deletes the category on the server. On error nothing changes
        /// locally; on success the category leaves the cache and the tree and the selection is
        /// cleared.
        /// </summary>
        private async Task DeleteScriptCategory()
        {
            MessageBoxResult result = _messageManager.Show(LocalizedStrings.ScriptSettingsViewModel_DeleteScriptCategory_Wollen_Sie_die_Kategorie_wirklich_löschen_,
                Resources.LocalizedStrings.Löschen, MessageBoxButton.YesNo, MessageBoxImage.None);
            if (result != MessageBoxResult.Yes)
                return;

            ScriptCategoryTreeItemViewModel selectedScriptCategory = (ScriptCategoryTreeItemViewModel)SelectedTreeItem;
            Result deleteResult = await _scriptService.DeleteMonScriptCategory(selectedScriptCategory.ScriptCategory.I3D);
            if (deleteResult.IsError)
                return;

            MonScriptCategoryDTO oldScriptCategory = _loadedScriptCategories.FirstOrDefault(x =>
                x.I3D == selectedScriptCategory.ScriptCategory.I3D);
            if (oldScriptCategory is not null)
                _loadedScriptCategories.Remove(oldScriptCategory);

            ScriptCategories.Remove(selectedScriptCategory);
            SelectedTreeItem = null;
        }

        /// <summary>
        /// Adds an unsaved script with default exit codes 0/2/1 under the selected category. It is
        /// selected through the property, so the child editor loads it.
        /// </summary>
        private void AddScript()
        {
            ScriptCategoryTreeItemViewModel scriptCategory = (ScriptCategoryTreeItemViewModel)SelectedTreeItem;

            MonScriptDTO newScript = new MonScriptDTO
            {
                MonScriptCategoryI3D = scriptCategory.ScriptCategory.I3D,
                ExitCodeSuccess = 0,
                ExitCodeWarning = 2,
                ExitCodeError = 1,
            };

            ScriptTreeItemViewModel scriptTreeItem = IoC.Get<ScriptTreeItemViewModel>();
            scriptTreeItem.Initialize(newScript);
            scriptCategory?.ScriptCategory?.MonScripts?.Add(newScript);
            scriptCategory?.Children.AddSorted(scriptTreeItem, x => x.DisplayText);
            scriptCategory.IsExpanded = true;
            SelectedTreeItem = scriptTreeItem;
        }

        /// <summary>
        /// Validates and saves the edited script, then its parameters, its return parameters and
        /// queued deletions. Finally it refreshes the cached category DTO and reloads the editor
        /// from the saved result.
        /// </summary>
        private async Task SaveScript()
        {
            // Refreshes the tooltip text; the save itself is not blocked here by those validation
            // messages.
            this.ShowValidationErrors();
            // Validation
            if (Enumerable.Distinct(new List<int>
            {
                MonScriptViewModel.ExitCodeError,
                MonScriptViewModel.ExitCodeWarning,
                MonScriptViewModel.ExitCodeSuccess
            }).Count() < 3)
            {
                // Reached when two exit codes share a value; for example error 1, warning 1 and
                // success 0 give only two distinct values.
                this._messageManager.ShowError(LocalizedStrings.ScriptSettingsViewModel_SaveScript_Exit_Codes_müssen_unterschiedlich_sein_, LocalizedStrings.Error, MessageBoxButton.OK,
                    MessageBoxImage.Stop);
                return;
            }

            using (IsLoadingHelper.Set(x => this.IsLoading = x))
            {
                // Captured before any await, so later steps update the tree item that was selected
                // when the save started.
                ScriptTreeItemViewModel script = (ScriptTreeItemViewModel)SelectedTreeItem;
                Result<MonScriptDTO> saveResult =
                    await _scriptService.SaveOrUpdateMonScript(MonScriptViewModel.SaveDataToModel());
                // On a failed script save nothing else is sent and the editor is not reloaded.
                if (saveResult.IsError)
                {
                    this._messageManager.ShowError(saveResult.Message, LocalizedStrings.Error, MessageBoxButton.OK,
                        MessageBoxImage.Stop);
                    return;
                }

                if (this.MonScriptViewModel.Parameters.Any())
                {
                    try
                    {
                        // Every parameter is pointed at the saved script's id, which new scripts
                        // only get from this save.
                        this.MonScriptViewModel.Parameters.ForEach(x => x.ScriptI3D = saveResult.Data.I3D);
                        await this._scriptService.SaveOrUpdateScriptParameters(this.MonScriptViewModel.Parameters
                            .Select(x => x.ToDto()).ToList());
                    }
                    catch (Exception exc)
                    {
                        // The script itself is already saved at this point; only the parameter
                        // step is reported and the rest of the save is skipped.
                        this._messageManager.ShowError(exc.Message, LocalizedStrings.Error, MessageBoxButton.OK,
                            MessageBoxImage.Stop);
                        return;
                    }
                }

                if (this.MonScriptViewModel.ReturnParameters.Any())
                {
                    try
                    {
                        this.MonScriptViewModel.ReturnParameters.ForEach(x => x.ScriptI3D = saveResult.Data.I3D);
                        await this._scriptService.SaveOrUpdateScriptReturnParameters(this.MonScriptViewModel
                            .ReturnParameters.Select(x => x.ToDto()).ToList());
                    }
                    catch (Exception exc)
                    {
                        this._messageManager.ShowError(exc.Message, LocalizedStrings.Error, MessageBoxButton.OK,
                            MessageBoxImage.Stop);
                        return;
                    }
                }

                // Only stored rows can be in these lists, since the delete handlers queue rows
                // with I3D above 0 only.
                if (this.MonScriptViewModel.DeletedParameters.Any())
                {
                    await this._scriptService.DeleteScriptParameters(new MonScriptParameterFilter
                    {
                        I3Ds = this.MonScriptViewModel.DeletedParameters.Select(x => x.I3D).ToList()
                    });
                }

                if (this.MonScriptViewModel.DeletedReturnParameters.Any())
                {
                    await this._scriptService.DeleteScriptReturnParameters(new MonScriptReturnParameterFilter
                    {
                        I3Ds = this.MonScriptViewModel.DeletedReturnParameters.Select(x => x.I3D).ToList()
                    });
                }

                // Finds the cached DTO by category id and by the tree item's pre-save id and name,
                // and swaps in the saved DTO. A new script has id 0 there, and a renamed script
                // has its old name, so the match depends on those values.
                MonScriptCategoryDTO? oldCategory =
                    _loadedScriptCategories.FirstOrDefault(x =>
                        x.I3D == script.MonScript.MonScriptCategoryI3D);
                MonScriptDTO? oldScript = oldCategory?.MonScripts.FirstOrDefault(x =>
                    x.I3D == script.MonScript.I3D && x.Name == script.MonScript.Name);
                if (oldScript is not null)
                {
                    oldCategory.MonScripts.Remove(oldScript);
                    oldCategory.MonScripts.Add(saveResult.Data);
                }

                // The tree item and editor take the saved DTO, so the new id is used from now on.
                script.MonScript = saveResult.Data;
                await MonScriptViewModel.LoadData(script.MonScript);
            }
        }

        /// <summary>
        /// After a Yes confirmation, deletes the selected script. A stored script (I3D not 0) gets
        /// an activity feed entry and a server delete; an unsaved one is only removed locally.
        /// </summary>
        private async Task DeleteScript()
        {
            MessageBoxResult result = _messageManager.Show(LocalizedStrings.ScriptSettingsViewModel_DeleteScript_Wollen_Sie_das_Skript_wirklich_löschen_,
                Resources.LocalizedStrings.Löschen, MessageBoxButton.YesNo, MessageBoxImage.None);
            if (result != MessageBoxResult.Yes)
                return;

            ScriptTreeItemViewModel script = (ScriptTreeItemViewModel)SelectedTreeItem;
            // Script tree items sit directly under their category item.
            ScriptCategoryTreeItemViewModel category = (ScriptCategoryTreeItemViewModel)script.Parent;

            if (script.MonScript.I3D != 0)
            {
                // The entry's message names the script and its category; it is saved before the
                // delete request.
                MonActivityFeedSaveRequestDTO activityFeedRequest = new MonActivityFeedSaveRequestDTO
                {
                    ActivityKind = MonActivityKind.ScriptChanged,
                    ActivityLevel = MonActivityLevel.NoActivity,
                    CreatedAt = DateTime.Now,
                    SourceKind = MonSourceKind.None,
                    TargetType = BradefenObjectKindNumeric.MonScript,
                    TargetI3D = 0,
                    Message =
                        $"{LocalizedStrings.ScriptSettingsViewModel_DeleteScript_Skript} '{script.MonScript.Name}' {LocalizedStrings.ScriptSettingsViewModel_DeleteScript_der_Kategorie} '{category.ScriptCategory.Name}' {LocalizedStrings.ScriptSettingsViewModel_DeleteScript_wurde_gelöscht}."
                };
                await this._activityFeedService.SaveSkriptVerwaltungActivityFeed(activityFeedRequest);

                Result deleteResult = await _scriptService.DeleteMonScript(script.MonScript.I3D);
                // A failed delete keeps the script in the tree and in the cache.
                if (deleteResult.IsError)
                    return;
            }

            category.ScriptCategory.MonScripts.Remove(script.MonScript);
            category.Children.Remove(script);
            SelectedTreeItem = null;
        }

        #endregion

        #region Additional Methods

        /// <summary>
        /// Rebuilds the tree from the cache, inserting each category in sorted order. Every
        /// category node is recreated, so tree items held elsewhere no longer belong to the tree.
        /// </summary>
        private void CreateCategoryTree()
        {
            ScriptCategories.Clear();
            foreach (MonScriptCategoryDTO scriptCategory in _loadedScriptCategories)
            {
                ScriptCategoryTreeItemViewModel category = IoC.Get<ScriptCategoryTreeItemViewModel>();
                category.Initialize(scriptCategory);
                ScriptCategories.AddSorted(category, x => x.DisplayText);
            }
        }

        /// <summary>
        /// Window settings for the category dialog, built as an ExpandoObject for the window
        /// manager. WPF gives MinWidth precedence over Width, so the dialog opens 450 wide, not
        /// 350.
        /// </summary>
        public dynamic GetAddScriptCategorySettings()
        {
            dynamic settings = new ExpandoObject();
            settings.ResizeMode = ResizeMode.NoResize;
            settings.Width = 350;
            settings.Height = 250;
            settings.MinWidth = 450;
            settings.MinHeight = 250;
            settings.SizeToContent = SizeToContent.Manual;
            return settings;
        }

        /// <summary>
        /// Lets the user move the selected script to another category. The dialog gets the tree and
        /// the cache, and anything other than an explicit false result rebuilds the tree from the
        /// cache.
        /// </summary>
        private async Task ChangeCategoryScript()
        {
            ScriptCategorySiteSelectionViewModel updateSiteSelection = IoC.Get<ScriptCategorySiteSelectionViewModel>();
            updateSiteSelection.Initialize((ScriptTreeItemViewModel)SelectedTreeItem, ScriptCategories,
                _loadedScriptCategories);

            // Only false returns, so a null result also rebuilds the tree.
            if (await _windowManager.ShowDialogAsync(updateSiteSelection, null, ResizeMode.CanResize, 550, 340) ==
                false)
                return;

            this.CreateCategoryTree();
        }

        /// <summary>
        /// Assigns a column only when the id exists in CustomCategoryColumns; an unknown id or a
        /// null parameter leaves the parameter unchanged.
        /// </summary>
        public void SetSelectedParameterCustomCategoryColumn(MonScriptParameter parameter, int customCategoryI3D)
        {
            if (parameter is null)
                return;

            var customCategoryColumn =
                this.CustomCategoryColumns.FirstOrDefault(x => x.I3D == customCategoryI3D);
            if (customCategoryColumn is null)
                return;

            parameter.AssetManagementCustomCategoryColumnI3D = customCategoryI3D;
        }

        /// <summary>
        /// Assigns a loaded column to a return parameter and derives its value type from the
        /// column's data kind.
        /// </summary>
        public void SetSelectedReturnParameterCustomCategoryColumn(
            MonScriptReturnParameter? returnParameter, int customCategoryI3D)
        {
            if (returnParameter is null)
                return;

            AssetManagementCustomCategoryColumn? customCategoryColumn =
                this.CustomCategoryColumns.FirstOrDefault(x => x.I3D == customCategoryI3D);
            if (customCategoryColumn is null)
                return;

            returnParameter.AssetManagementCustomCategoryColumnI3D = customCategoryI3D;

            // Date maps to String, Bit to Boolean and Number to Integer; any other data kind
            // throws NotSupportedException after the column id has already been set.
            returnParameter.ValueType = customCategoryColumn.DataKind switch
            {
                AssetManagementCustomCategoryFieldType.Date =>
                    MonScriptReturnParameterValueType.String,
                AssetManagementCustomCategoryFieldType.Bit => MonScriptReturnParameterValueType.Boolean,
                AssetManagementCustomCategoryFieldType.Number => MonScriptReturnParameterValueType.Integer,
                _ => throw new NotSupportedException(
                    $"Column data kind {customCategoryColumn.DataKind} is not supported at the moment."),
            };
        }

        /// <summary>
        /// Opens the column picker for one parameter. The picker's callback applies the chosen id
        /// through SetSelectedParameterCustomCategoryColumn, with the same validity check as the
        /// combo path.
        /// </summary>
        private void OpenScriptCustomCategoryColumnManagement(MonScriptParameter parameter)
        {
            CustomCategoryParameterSettingsViewModel viewModel =
                IoC.Get<CustomCategoryParameterSettingsViewModel>();
            // Initialize is started with Forget, so the dialog may open before initialization has
            // finished.
            viewModel.Initialize(this.CustomCategoryColumns, parameter, i3d =>
            {
                this.SetSelectedParameterCustomCategoryColumn(parameter, i3d);
            }).Forget();

            WindowSettings settings = WindowSettings.WithSize(400, 250);
            // Not awaited, so this method returns while the dialog is still open; the callback
            // does the work.
            _windowManager.ShowDialogAsync(viewModel, null, settings);
        }


        /// <summary>
        /// Return-parameter twin of the method above; the callback also updates the return
        /// parameter's ValueType.
        /// </summary>
        private void OpenScriptReturnParameterCustomCategoryColumnManagement(
            MonScriptReturnParameter returnParameter)
        {
            CustomCategoryParameterSettingsViewModel viewModel =
                IoC.Get<CustomCategoryParameterSettingsViewModel>();
            viewModel.Initialize(this.CustomCategoryColumns, returnParameter, i3d =>
            {
                this.SetSelectedReturnParameterCustomCategoryColumn(returnParameter, i3d);
            }).Forget();

            WindowSettings settings = WindowSettings.WithSize(400, 250);
            _windowManager.ShowDialogAsync(viewModel, null, settings);
        }

        #endregion
    }
}
