/*
 * Dialog view model for creating or editing one printer counter model configuration and saving it
 * through the printer counter service. The caller passes in the shared configuration collection.
 * After a successful save, the edited entry is swapped for the version the service returns, so the
 * caller's list shows the stored data. The save command is available only while a counter OID is
 * set. The dialog closes with true after a successful save and with false when closed.
 */
using System;
using DevExpress.Mvvm;
using System.Collections.Generic;
using DocuBoard.BL.VariableWizard.WizardData.Inventory.PrinterCount;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Caliburn.Micro;
using Bradefen.Data.WebServices.DocuBoard.PrinterCounter;
using Bradefen.Interfaces.DocuBoard;
using DocuBoard.Contracts.Bradefen.PrinterCounter;
using DocuBoard.WPF.Resources;
using Newtonsoft.Json;
using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.Settings.PrinterCounterReading.ConfigurationPage
{
    public class ConfigPageViewModel : Screen
    {
        private Dictionary<PrinterCounterMode, string> _allPrintMode;
        private PrinterCounterModelConfiguration _selectedConfiguration;

        private ObservableCollection<PrinterCounterModelConfiguration> _settingModelConfig;

        /// <summary>
        /// Create mode: starts a fresh configuration for the given model, preset to OID mode.
        /// </summary>
        public ConfigPageViewModel(int modelI3D, ObservableCollection<PrinterCounterModelConfiguration> modelConfigs )
        {
            DisplayName = LocalizedStrings.ConfigPageViewModel_ConfigPageViewModel_NeueKonfiguration;
            InitCommands();
            SettingModelConfig = modelConfigs;
            SelectedConfiguration = new PrinterCounterModelConfiguration(new PrinterCounterModelConfigurationDTO())
                                    {
                                        Mode = PrinterCounterMode.OID,
                                        ModelI3D = modelI3D
                                    };
        }

        /// <summary>
        /// Edit mode: the passed configuration object itself becomes the selection, so the view's
        /// edits go straight into that instance.
        /// </summary>
        public ConfigPageViewModel(ObservableCollection<PrinterCounterModelConfiguration> ModelConfigs, PrinterCounterModelConfiguration selectedConfiguration)
        {
            DisplayName = LocalizedStrings.ConfigPageViewModel_ConfigPageViewModel_NeueKonfiguration;
            InitCommands();
            SettingModelConfig = ModelConfigs;
            SelectedConfiguration = selectedConfiguration;
        }


        public ICommand SaveCommand { get; private set; }
        public ICommand CloseCommand { get; private set; }

        public Dictionary<PrinterCounterMode, string> AllPrintModes
        {
            get
            {
                // Built once, on first access, by mapping every enum value to its description
                // text.
                return _allPrintMode ?? (_allPrintMode = ((PrinterCounterMode[]) Enum.GetValues(typeof(PrinterCounterMode))).Cast<PrinterCounterMode>().ToDictionary(x => x, f=>f.GetEnumDescription()));
            }
        }
        public ObservableCollection<PrinterCounterModelConfiguration> SettingModelConfig
        {
            get { return _settingModelConfig; }
            set
            {
                _settingModelConfig = value;
                NotifyOfPropertyChange(() => SettingModelConfig);
            }
        }

        public PrinterCounterModelConfiguration SelectedConfiguration
        {
            get => _selectedConfiguration;
            set
            {
                // Skips change notification when the same configuration is assigned again.
                if (Equals(value, _selectedConfiguration)) return;
                _selectedConfiguration = value;
                NotifyOfPropertyChange(() => SelectedConfiguration);
            }
        }

        private void InitCommands()
        {
            SaveCommand = new AsyncCommand(Save, CanSave);
            CloseCommand = new DelegateCommand(Close);
        }

        private bool CanSave()
        {
            // A null configuration or a null CounterOID disables saving; an empty string still
            // counts as set.
            return SelectedConfiguration?.CounterOID != null;
        }

        private async Task Save()
        {
            if (SelectedConfiguration?.CounterOID == null)
                return;
            
            var newConfig = await IoC.Get<IPrinterCounterService>().SaveOrUpdatePrinterCounterModelConfigurations(SelectedConfiguration.ToDto().ObjectToList());

            if (newConfig.IsError)
            {
                IoC.Get<IMessageManager>().Show(LocalizedStrings.ConfigPageViewModel_Save_FehlerBeimHinzufügenEinesNeuenModellKonfiguration, "", MessageBoxButton.OK, MessageBoxImage.None);
                return;
            }

            // If the service returns no items, the collection is left unchanged but the dialog
            // still closes with true.
            var newDto = newConfig.Data.FirstOrDefault();
            if (newDto != null)
            {
                // Remove has no effect when no entry equals the selected one, as with a newly
                // created configuration. In that case the net effect is a plain add of an instance
                // built from the returned DTO.
                SettingModelConfig.Remove(SelectedConfiguration);
                SettingModelConfig.Add(new PrinterCounterModelConfiguration(newDto));
            }
            await TryCloseAsync(true);
        }

        private void Close()
        {
            TryCloseAsync(false);
        }
    }
}
