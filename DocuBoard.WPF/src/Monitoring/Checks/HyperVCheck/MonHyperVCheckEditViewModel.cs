/*
 * Edits a Hyper-V monitoring check whose CheckInput holds a host name, credentials and a list of
 * per-machine limit configurations. OnInitCreate or OnInitEdit fills CheckInput, either blank or
 * from the stored check's JSON. The fill-form command opens a machine-selection dialog and hands
 * it SetData, which replaces the host name and machine list and sets the inherited target fields.
 * The add and edit commands open a separate machine dialog on a configuration object and apply it
 * only when that dialog returns true. CanSave blocks saving until host name, username and password
 * are non-blank.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using DevExpress.Mvvm;
using DocuBoard.WPF.Extensions;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.Monitoring.Checks.Entities.General;
using DocuBoard.WPF.Views.Monitoring.Checks.Entities.Systems.HyperV;
using Newtonsoft.Json;
using RMM.Checks.Shared.Entities.HyperVCheck;

namespace DocuBoard.WPF.Views.Monitoring.Checks.HyperVCheck
{
    public class MonHyperVCheckEditViewModel : MonCheckEditBaseViewModel
    {
        private readonly IWindowManager _windowManager;
        public MonHyperVCheckEditViewModel(IWindowManager windowManager)
        {
            _windowManager = windowManager;
            // Commands are created here, so they exist before any view binds to them.
            InitCommands();
        }
        public ICommand FillFormCommand { get; private set; }
        public ICommand AddVmCommand { get; private set; }
        public ICommand EditVmCommand { get; private set; }
        public ICommand RemoveVmCommand { get; private set; }

        private MonHyperVCheckInput _checkInput;
        public MonHyperVCheckInput CheckInput
        {
            get => _checkInput;
            set => Set(ref _checkInput, value);
        }

        protected override string CheckName => LocalizedStrings.MonHyperVCheckEditViewModel_HyperVCheck;

        private MonHyperVCheckMachineConfiguration _selectedMachine;
        public MonHyperVCheckMachineConfiguration SelectedMachine
        {
            get => _selectedMachine;
            set => Set(ref _selectedMachine, value);
        }

        protected override MonCheckInputBase MonCheckInput => CheckInput;
        protected override MonSelfHealingInputBase? MonSelfHealInput => null;

        private void InitCommands()
        {
            FillFormCommand = new AsyncCommand(FillForm);
            AddVmCommand = new AsyncCommand(AddVm);
            // Edit and remove pass IsVmSelected as their can-execute check, so they stay disabled
            // while SelectedMachine is null.
            EditVmCommand = new AsyncCommand(EditVm, IsVmSelected);
            RemoveVmCommand = new DelegateCommand(RemoveVm, IsVmSelected);
        }

        private async Task FillForm()
        {
            var viewModel = IoC.Get<MonHyperVSelectMachineViewModel>();
            // customerI3D is inherited state; SetData is passed as a delegate and is the only path
            // in this class by which a selection reaches CheckInput.
            await viewModel.Initialize(customerI3D, SetData);

            // The dialog result is ignored here, because any chosen data has already been applied
            // through SetData.
            await IoC.Get<IWindowManager>().ShowDialogAsync(viewModel, null, ResizeMode.CanResize, 850, 550);
        }
        private void SetData(AssetManagementHVSystemServiceDTO host, List<AssetManagementHVComputerSystemDTO> machines, MonHyperVCheckLimitConfiguration defaultRam)
        {
            CheckInput.Hostname = host.DeviceName;


            // Clearing first means a new selection replaces the previous machine list rather than
            // merging with it.
            CheckInput.MachineConfigurations.Clear();
            // Every machine gets the same error and warning limits from defaultRam; only
            // MachineName differs, taken from ElementName.
            CheckInput.MachineConfigurations.AddRange(machines.Select(machine => new MonHyperVCheckMachineConfiguration(defaultRam.LimitError, defaultRam.LimitWarning)
            {
                MachineName = machine.ElementName,
            }));

            // The HyperV subtype value is cast to the device-type enum by its underlying number,
            // and the host's I3D becomes the check's target id.
            _targetType = (Bradefen.Interfaces.RMMMonitoring.MonCheckDeviceType)(RmmMonCheckObjectSubTypes.HyperV);
            _targetI3D = host.I3D;
        }
        private async Task AddVm()
        {
            var viewModel = IoC.Get<MonHyperVMachineEditViewModel>();

            // A new machine starts with error 0.9 and warning 0.75, in the same (error, warning)
            // order as SetData's constructor call.
            var config = new MonHyperVCheckMachineConfiguration(0.9m, 0.75m);
            viewModel.Initialize(config);

            var result = await _windowManager.ShowDialogAsync(viewModel, null, ResizeMode.CanResize, 600, 400);

            // The dialog edits config directly, so on false or null the object is simply dropped
            // and the list stays unchanged.
            if(result == true)
            {
                CheckInput.MachineConfigurations.Add(config);
            }
        }
        private async Task EditVm()
        {
            var viewModel = IoC.Get<MonHyperVMachineEditViewModel>();

            // The dialog works on a new instance built from SelectedMachine's entity, so
            // cancelling leaves the listed machine untouched.
            var config = new MonHyperVCheckMachineConfiguration(SelectedMachine.ToRmmEntity());
            viewModel.Initialize(config);

            var result = await _windowManager.ShowDialogAsync(viewModel, null, ResizeMode.CanResize, 600, 400);

            if(result == true)
            {
                // Only on true are the edited values copied back into the existing SelectedMachine
                // instance, which keeps its place in the list.
                SelectedMachine.FromRmmEntity(config.ToRmmEntity());
            }
        }
        private void RemoveVm()
        {
            // Removal is by reference; SelectedMachine cannot be null here because the command's
            // can-execute check requires a selection.
            CheckInput.MachineConfigurations.Remove(SelectedMachine);
        }
        private bool IsVmSelected()
        {
            return SelectedMachine != null;
        }

        protected override void OnInitCreate()
        {
            Check = new MonCheck(Bradefen.Interfaces.RMMMonitoring.MonCheckType.HyperV, Bradefen.Interfaces.RMMMonitoring.MonCheckInterval.Every30Min);
            CheckInput = new MonHyperVCheckInput();
        }

        public override void OnInitEdit()
        {
            CheckInput = new MonHyperVCheckInput();
            // Check.CheckInput holds the stored JSON; it is deserialized into the shared entity
            // and copied into a fresh input object.
            CheckInput.FromRmmEntity(JsonConvert.DeserializeObject<RMM.Checks.Shared.Entities.HyperVCheck.HyperVCheckInput>(Check.CheckInput));
        }

        protected override bool CanSave()
        {
            // Checks run in order and stop at the first failure, so only one message shows; for
            // example, a blank host name and a blank password report only the host name.
            if(string.IsNullOrWhiteSpace(CheckInput.Hostname))
            {
                WarningText = LocalizedStrings.CanSave_DerHostnameMussBefülltSein;
                return false;
            }
            if(string.IsNullOrWhiteSpace(CheckInput.Username))
            {
                WarningText = LocalizedStrings.CanSave_DerUsernameMussBefülltSein;
                return false;
            }
            if(string.IsNullOrWhiteSpace(CheckInput.Password))
            {
                WarningText = LocalizedStrings.CanSave_DasPasswortMussBefülltSein;
                return false;
            }

            // Clearing WarningText on success removes any message left by an earlier failed check.
            WarningText = string.Empty;

            return true;
        }
    }
}
