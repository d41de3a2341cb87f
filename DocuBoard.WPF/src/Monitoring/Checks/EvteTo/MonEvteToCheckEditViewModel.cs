/*
 * Backs the editor for an EvteTo monitoring check. It holds a MonEvteToCheckInput with host
 * connection data and two lists: per-machine limit configurations and per-datastore limit
 * configurations. The base class reads the input through MonCheckInput and calls OnInitCreate or
 * OnInitEdit, which either create a blank input or rebuild it from the check's stored JSON.
 * FillForm opens a machine-selection dialog that calls back into SetData, which replaces both
 * lists and points the check at the chosen host. The add and edit commands open small dialogs on a
 * configuration object and change CheckInput only when the dialog closes with true.
 */
namespace DocuBoard.WPF.Views.Monitoring.Checks.EvteTo
{
    using Caliburn.Micro;
    using Castle.Core;
    using Bradefen.Interfaces.RMMMonitoring;
    using TaldaLia.Bradefen.WebServices.Entities;
    using DevExpress.Mvvm;
    using DocuBoard.WPF.Extensions;
    using DocuBoard.WPF.Resources;
    using DocuBoard.WPF.Views.Monitoring.Checks.Entities.General;
    using DocuBoard.WPF.Views.Monitoring.Checks.Entities.Systems.EvteTo;
    using Newtonsoft.Json;
    using RMM.Checks.Shared.Entities.EvteToCheck;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Windows;
    using System.Windows.Input;

    /// <summary>
    /// ViewModel for the EvteTo monitoring check editing.
    /// </summary>
    public class MonEvteToCheckEditViewModel : MonCheckEditBaseViewModel
    {
        /// <summary>
        /// Injected window manager, used to show the datastore and machine dialogs.
        /// </summary>
        private readonly IWindowManager _windowManager;

        private MonEvteToCheckInput _checkInput;
        private MonEvteToCheckDatastoreConfiguration _selectedDatastore;
        private MonEvteToCheckMachineConfiguration _selectedMachine;

        public MonEvteToCheckEditViewModel(IWindowManager windowManager)
        {
            _windowManager = windowManager;

            InitCommands();
        }

        public ICommand FillFormCommand { get; private set; }

        public ICommand AddDatastoreCommand { get; private set; }

        public ICommand EditDatastoreCommand { get; private set; }

        public ICommand RemoveDatastoreCommand { get; private set; }

        public ICommand AddVmCommand { get; private set; }

        public ICommand EditVmCommand { get; private set; }

        public ICommand RemoveVmCommand { get; private set; }

        public MonEvteToCheckInput CheckInput
        {
            get => _checkInput;
            set => Set(ref _checkInput, value);
        }

        protected override string CheckName => LocalizedStrings.MonEvteToCheckEditViewModel_EvteToCheck;

        /// <summary>
        /// DoNotWire stops Castle's container from injecting this property. It holds the datastore
        /// row selected in the view, and the edit and remove datastore commands check it before
        /// they can run.
        /// </summary>
        [DoNotWire]
        public MonEvteToCheckDatastoreConfiguration SelectedDatastore
        {
            get => _selectedDatastore;
            set => Set(ref _selectedDatastore, value);
        }

        /// <summary>
        /// DoNotWire stops Castle's container from injecting this property. It holds the machine
        /// row selected in the view, and the edit and remove machine commands check it before they
        /// can run.
        /// </summary>
        [DoNotWire]
        public MonEvteToCheckMachineConfiguration SelectedMachine
        {
            get => _selectedMachine;
            set => Set(ref _selectedMachine, value);
        }

        /// <summary>
        /// Gives the base class the current input, which stays null until CheckInput is first
        /// assigned, for example in OnInitCreate or OnInitEdit.
        /// </summary>
        protected override MonCheckInputBase MonCheckInput => CheckInput;

        /// <summary>
        /// This check has no self-healing input, so it returns null.
        /// </summary>
        protected override MonSelfHealingInputBase MonSelfHealInput => null;

        private void InitCommands()
        {
            // Edit and remove commands use IsDatastoreSelected or IsVmSelected as their
            // can-execute condition, so they act only on an existing selection. Dialog-based
            // actions are async commands and removals are synchronous.
            FillFormCommand = new AsyncCommand(FillForm);
            AddDatastoreCommand = new AsyncCommand(AddDatastore);
            EditDatastoreCommand = new AsyncCommand(EditDatastore, IsDatastoreSelected);
            RemoveDatastoreCommand = new DelegateCommand(RemoveDatastore, IsDatastoreSelected);
            AddVmCommand = new AsyncCommand(AddVm);
            EditVmCommand = new AsyncCommand(EditVm, IsVmSelected);
            RemoveVmCommand = new DelegateCommand(RemoveVm, IsVmSelected);
        }

        private async Task FillForm()
        {
            var viewModel = IoC.Get<MonEvteToSelectMachineViewModel>();

            // The dialog receives customerI3D and SetData as a callback, so the chosen host and
            // machines come back through SetData. The dialog's own result is not used here.
            await viewModel.Initialize(customerI3D, SetData);
            await IoC.Get<IWindowManager>().ShowDialogAsync(viewModel, width: 1100, height: 700);
        }

        /// <summary>
        /// Fills the form from a selected host. Hostname is always overwritten, and the port only
        /// when a usable value is present. Both configuration lists are rebuilt from machines and
        /// luns, using ramLimit and dataStoreLimit as templates for each entry's limits.
        /// </summary>
        private void SetData(Bradefen.Data.WebServices.Monitoring.AssetManagementVMHostDTO host,
        System.Collections.Generic.List<Bradefen.Data.WebServices.Monitoring.AssetManagementVMMachineDTO> machines,
        System.Collections.Generic.List<Bradefen.Data.WebServices.Monitoring.AssetManagementVirtualLunsDTO> luns,
        MonEvteToCheckLimitConfiguration ramLimit, MonEvteToCheckLimitConfiguration dataStoreLimit)
        {
            CheckInput.Hostname = host.HostName;
            // A port that is null, zero or negative leaves the current CheckInput.Port unchanged,
            // while 443, for example, replaces it.
            if (host.ManagementPort != null && host.ManagementPort > 0)
            {
                CheckInput.Port = host.ManagementPort.Value;
            }

            // Clearing first makes this a replacement rather than a merge. Afterwards there is
            // exactly one machine entry per item in machines, and each gets new limit objects
            // built from dataStoreLimit and ramLimit.
            CheckInput.EvteToCheckMachineConfigurations.Clear();
            CheckInput.EvteToCheckMachineConfigurations.AddRange(machines.Select(machine => new MonEvteToCheckMachineConfiguration()
            {
                MachineName = machine.VMName,
                DataStoreLimitConfiguration = new MonEvteToCheckLimitConfiguration(dataStoreLimit.ToRmmEntity(), false),
                MemoryLimitConfiguration = new MonEvteToCheckLimitConfiguration(ramLimit.ToRmmEntity(), true),
            }));

            // Datastores are replaced the same way, with one entry per LUN taking its serial
            // number and a new limit object built from dataStoreLimit.
            CheckInput.DatastoreLimitConfigurations.Clear();
            CheckInput.DatastoreLimitConfigurations.AddRange(luns.Select(lun => new MonEvteToCheckDatastoreConfiguration()
            {
                SerialNumber = lun.SerialNumber,
                DataStoreLimitConfiguration = new MonEvteToCheckLimitConfiguration(dataStoreLimit.ToRmmEntity(), false)
            }));

            // Points the check at the host through the base class's target type and target id
            // fields.
            _targetType = MonCheckDeviceType.Host;
            _targetI3D = host.I3D;
        }

        private async Task AddDatastore()
        {
            var viewModel = IoC.Get<MonEvteToDatastoreEditViewModel>();
            // The new configuration is added only when the dialog returns true, so cancelling or
            // closing the dialog discards it.
            var config = new MonEvteToCheckDatastoreConfiguration();

            viewModel.Initialize(config);

            var result = await _windowManager.ShowDialogAsync(viewModel, width: 650, height: 400);
            if (result == true)
            {
                CheckInput.DatastoreLimitConfigurations.Add(config);
            }
        }

        private async Task EditDatastore()
        {
            var viewModel = IoC.Get<MonEvteToDatastoreEditViewModel>();
            // The dialog edits a separate object built from the selection's entity form. The
            // selected row is updated through FromRmmEntity only on a true result and otherwise
            // keeps its values.
            var config = new MonEvteToCheckDatastoreConfiguration(SelectedDatastore.ToRmmEntity());

            viewModel.Initialize(config);

            var result = await _windowManager.ShowDialogAsync(viewModel, width: 650, height: 400);
            if (result == true)
            {
                SelectedDatastore.FromRmmEntity(config.ToRmmEntity());
            }
        }

        private void RemoveDatastore()
        {
            // Reachable only through RemoveDatastoreCommand, which requires a selected datastore.
            CheckInput.DatastoreLimitConfigurations.Remove(SelectedDatastore);
        }

        private bool IsDatastoreSelected()
        {
            return SelectedDatastore != null;
        }

        private async Task AddVm()
        {
            var viewModel = IoC.Get<MonEvteToMachineEditViewModel>();
            // The new machine is added only when the dialog returns true.
            var config = new MonEvteToCheckMachineConfiguration();

            viewModel.Initialize(config);

            var result = await _windowManager.ShowDialogAsync(viewModel, width: 900, height: 600);
            if (result == true)
            {
                CheckInput.EvteToCheckMachineConfigurations.Add(config);
            }
        }

        private async Task EditVm()
        {
            var viewModel = IoC.Get<MonEvteToMachineEditViewModel>();
            // The dialog works on a separate object built from the selected machine, so its
            // changes are copied back only when the dialog returns true.
            var config = new MonEvteToCheckMachineConfiguration(SelectedMachine.ToRmmEntity());

            viewModel.Initialize(config);

            var result = await _windowManager.ShowDialogAsync(viewModel, width: 900, height: 600);
            if (result == true)
            {
                SelectedMachine.FromRmmEntity(config.ToRmmEntity());
            }
        }

        private void RemoveVm()
        {
            // Reachable only through RemoveVmCommand, which requires a selected machine.
            CheckInput.EvteToCheckMachineConfigurations.Remove(SelectedMachine);
        }

        private bool IsVmSelected()
        {
            return SelectedMachine != null;
        }

        protected override void OnInitCreate()
        {
            // A new check starts as type EvteTo with a daily interval and an empty input.
            Check = new MonCheck(MonCheckType.EvteTo, MonCheckInterval.Daily);
            CheckInput = new MonEvteToCheckInput();
        }

        public override void OnInitEdit()
        {
            CheckInput = new MonEvteToCheckInput();
            // Deserializes the stored Check.CheckInput JSON into the shared EvteToCheckInput
            // entity and copies it into a fresh UI model.
            CheckInput.FromRmmEntity(JsonConvert.DeserializeObject<EvteToCheckInput>(Check.CheckInput));
        }

        protected override bool CanSave()
        {
            // Checks run in order: hostname, then username, then password. The first blank field
            // sets WarningText and stops, so if both hostname and username are empty, only the
            // hostname warning appears.
            if (string.IsNullOrWhiteSpace(CheckInput.Hostname))
            {
                WarningText = LocalizedStrings.CanSave_DerHostnameMussBefülltSein;
                return false;
            }
            if (string.IsNullOrWhiteSpace(CheckInput.Username))
            {
                WarningText = LocalizedStrings.CanSave_DerUsernameMussBefülltSein;
                return false;
            }
            if (string.IsNullOrWhiteSpace(CheckInput.Password))
            {
                WarningText = LocalizedStrings.CanSave_DasPasswortMussBefülltSein;
                return false;
            }

            // A successful check clears any warning left over from an earlier failed attempt.
            WarningText = string.Empty;
            return true;
        }
    }
}
