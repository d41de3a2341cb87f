/*
 * Lets the user edit the exclusion list of an antivirus policy, which a caller hands in through
 * Initialize together with the action that persists it. Entries can be added, removed by the
 * current grid selection, imported from a JSON file, and exported to JSON. An import either
 * replaces the list or extends it, and export writes the same list shape that import reads. Every
 * edit changes the Policy object in place, and nothing is stored until SaveCommand runs the
 * caller's save action. Initialize must run before the commands are used, since all of them except
 * Help reach Policy or the save action.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Caliburn.Micro;
using Bradefen.Core.Extensions;
using Bradefen.Interfaces.DocuBoard.AntiVirus;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.AntiVirus;
using DevExpress.Mvvm;
using DocuBoard.WPF.Helpers;
using DocuBoard.WPF.Implementations.MessageBox;
using DocuBoard.WPF.Resources;
using Microsoft.Win32;
using Newtonsoft.Json;
using Zenvirix.MVVM.Util.Interfaces;

namespace DocuBoard.WPF.Views.AntiVirManagment.ConfigurationPolicy
{
    public class AntiVirExclusionsViewModel : Screen
    {
        private readonly IMessageManager _messageManager;
        private readonly IWindowManager _windowManager;
        /// <summary>
        /// Maps each value of the exclusion-kind enum to its GetDescription text, keyed by the
        /// value itself; built once in the constructor.
        /// </summary>
        private Dictionary<AssetManagementAntivirusPolicyExclusionKindEnum, string> _exclusionKinds;
        private bool _isVisible;
        private AssetManagementAntivirusPolicy _policy;
        /// <summary>
        /// Rows selected in the view; RemoveExclusion uses it to know what to take out of
        /// Policy.Exclusions.
        /// </summary>
        private List<AssetManagementAntivirusPolicyExclusionDTO> _selectedExclusion;
        /// <summary>
        /// Supplied by Initialize and null until then, so Save throws if it runs first.
        /// </summary>
        private Func<Task> _saveAction;
        private bool _isLoading;

        public AntiVirExclusionsViewModel(IMessageManager messageManager, IWindowManager windowManager)
        {
            _messageManager = messageManager;
            _windowManager = windowManager;
            DisplayName = LocalizedStrings.AntiVirExclusionsViewModel_AntiVirExclusionsViewModel_Ausnahmen;
            SelectedExclusion = new List<AssetManagementAntivirusPolicyExclusionDTO>();
            SaveCommand = new AsyncCommand(Save);
            AddNewExclusionCommand = new DelegateCommand(AddNewExclusion);
            RemoveSelectedExclusionCommand = new DelegateCommand(RemoveExclusion, CanRemoveExclusion);
            ImportCommand = new AsyncCommand(Import);
            ExportCommand = new DelegateCommand(Export);
            HelpCommand = new DelegateCommand(Help);
            ExclusionKinds = Enum.GetValues(typeof(AssetManagementAntivirusPolicyExclusionKindEnum)).Cast<AssetManagementAntivirusPolicyExclusionKindEnum>().ToDictionary(x => x, f => f.GetDescription());
        }

        public ICommand SaveCommand { get; }
        public ICommand AddNewExclusionCommand { get; }
        public ICommand RemoveSelectedExclusionCommand { get; }
        public ICommand ImportCommand { get; }
        public ICommand ExportCommand { get; }
        public ICommand HelpCommand { get; }

        public bool IsVisible
        {
            get => _isVisible;
            set => Set(ref _isVisible, value);
        }

        public List<AssetManagementAntivirusPolicyExclusionDTO> SelectedExclusion
        {
            get => _selectedExclusion;
            set => Set(ref _selectedExclusion, value);
        }

        public Dictionary<AssetManagementAntivirusPolicyExclusionKindEnum, string> ExclusionKinds
        {
            get => _exclusionKinds;
            set => Set(ref _exclusionKinds, value);
        }

        public AssetManagementAntivirusPolicy Policy
        {
            get => _policy;
            set => Set(ref _policy, value);
        }

        public bool IsLoading
        {
            get => _isLoading;
            set => Set(ref _isLoading, value);
        }

        /// <summary>
        /// Appends an exclusion with default field values; throws if Initialize has not set Policy
        /// yet.
        /// </summary>
        private void AddNewExclusion() => Policy.Exclusions.Add(new AssetManagementAntivirusPolicyExclusionDTO());

        /// <summary>
        /// An empty selection disables removal; one or more selected rows enable it.
        /// </summary>
        private bool CanRemoveExclusion() => SelectedExclusion.Any();

        private void RemoveExclusion()
        {
            Policy.Exclusions.RemoveRange(SelectedExclusion);
            // A fresh empty list replaces the old selection so the removed rows are no longer
            // referenced as selected.
            SelectedExclusion = new List<AssetManagementAntivirusPolicyExclusionDTO>();
        }

        public void Initialize(AssetManagementAntivirusPolicy policy, Func<Task> saveAction)
        {
            Policy = policy;
            _saveAction = saveAction;
        }

        private async Task Save()
        {
            // IsLoading is driven through the helper's callback while the save action runs; the
            // using block disposes the helper even if the save throws.
            using (IsLoadingHelper.Set(x => IsLoading = x))
            {
                await _saveAction();
            }
        }

        private async Task Import()
        {
            OpenFileDialog fileDialog = new OpenFileDialog() {Filter = "Dateiformat (*.json)|*.json", Multiselect = false};
            // ShowDialog returns a nullable bool, so both a cancel (false) and no result (null)
            // end the import without changes.
            if (fileDialog.ShowDialog() != true)
                return;

            List<AssetManagementAntivirusPolicyExclusionDTO> exclusions;
            try
            {
                // Read errors, malformed JSON and a file holding only JSON null all end in the
                // catch: null gives a null list, and the ForEach below then throws.
                exclusions = JsonConvert.DeserializeObject<List<AssetManagementAntivirusPolicyExclusionDTO>>(File.ReadAllText(fileDialog.FileName));
                // Whatever I3D values the file carries are replaced by 0 on every imported entry.
                exclusions.ForEach(x => x.I3D = 0);
            }
            catch
            {
                _messageManager.ShowError(LocalizedStrings.AntiVirExclusionsViewModel_Import_Ungültiges_Dateiformat, "Import", System.Windows.MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            // Button index 0 means overwrite and index 1 means append, which the check below
            // relies on.
            MessageBoxViewModel messageBoxViewModel = IoC.Get<MessageBoxViewModel>().Initialize("Ausnahmen importieren", LocalizedStrings.AntiVirExclusionsViewModel_Import_Möchten_Sie_die_importierten_Ausnahmen_anfügen_oder_die_vorhandenen_überschreiben_, new[] { LocalizedStrings.AntiVirExclusionsViewModel_Import_Überschreiben, LocalizedStrings.AntiVirExclusionsViewModel_Import_Anfügen }, new List<int>() { 0, 1 });
            await _windowManager.ShowDialogAsync(messageBoxViewModel);

            // Any index other than 0 appends.
            if (messageBoxViewModel.PressedButtonIndex == 0)
                _policy.Exclusions = new BindableCollection<AssetManagementAntivirusPolicyExclusionDTO>(exclusions);
            else
                _policy.Exclusions.AddRange(exclusions);
        }

        private void Export()
        {
            SaveFileDialog fileDialog = new SaveFileDialog()
            {
                DefaultExt = ".json",
                FileName = "Ausnahmen_" + _policy.Name,
                Filter = "Dateiformat (*.json)|*.json"
            };

            if (fileDialog.ShowDialog() != true)
                return;

            // ToList copies the entries into a plain list, so the file holds a JSON array of
            // exclusion DTOs, the shape Import deserializes.
            File.WriteAllText(fileDialog.FileName, JsonConvert.SerializeObject(_policy.Exclusions.ToList()));
        }

        /// <summary>
        /// Hands the help address to the system's default handler.
        /// </summary>
        private static void Help() =>
            System.Diagnostics.Process.Start(_helpUrl);

        private static string _helpUrl =
            @"https://help.example/rmm/anleitungen/antivir-management/virusschutz-richtlinien-konfigurieren#ausnahmen";
    }
}
