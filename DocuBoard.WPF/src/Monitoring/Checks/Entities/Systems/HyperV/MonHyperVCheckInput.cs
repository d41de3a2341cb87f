/*
 * Holds the editable settings of a Hyper-V check: the connection credentials, host-wide CPU,
 * memory and datastore limits, and per-machine memory limits. It converts these settings to and
 * from the shared HyperVCheckInput entity. The parameterless constructor sets the default limits,
 * and the entity constructor chains to it before FromRmmEntity replaces every value. The password
 * is encrypted on the way out and decrypted on the way in. All limits are fractions that
 * MonHyperVCheckLimitConfiguration clamps to the range 0.01 to 1.
 */
using System.Linq;
using Caliburn.Micro;
using DocuBoard.WPF.Views.Monitoring.Checks.Entities.General;
using RMM.Checks.Shared.Entities.HyperVCheck;

namespace DocuBoard.WPF.Views.Monitoring.Checks.Entities.Systems.HyperV
{
    public class MonHyperVCheckInput : MonCheckInputBase
    {
        // backing fields
        private MonHyperVCheckLimitConfiguration _cPULimitConfiguration;
        private MonHyperVCheckLimitConfiguration _dataStoreLimitConfiguration;
        private string _hostname;
        private BindableCollection<MonHyperVCheckMachineConfiguration> _machineConfigurations;
        private MonHyperVCheckLimitConfiguration _memoryLimitConfiguration;
        private string _password;
        private string _username;

        public MonHyperVCheckInput()
        {
            MachineConfigurations = new BindableCollection<MonHyperVCheckMachineConfiguration>();
            // The constructor takes the error limit first and the warning limit second. So CPU
            // gets error 0.9 and warning 0.75, while memory and datastore get error 0.95 and
            // warning 0.85.
            CPULimitConfiguration = new MonHyperVCheckLimitConfiguration(.9M, .75M);
            MemoryLimitConfiguration = new MonHyperVCheckLimitConfiguration(.95M, .85M);
            DataStoreLimitConfiguration = new MonHyperVCheckLimitConfiguration(.95M, .85M);
        }

        public MonHyperVCheckInput(HyperVCheckInput input) : this()
        {
            FromRmmEntity(input);
        }

        // public properties
        public string Hostname
        {
            get => _hostname;
            set => Set(ref _hostname, value);
        }

        public string Username
        {
            get => _username;
            set => Set(ref _username, value);
        }

        public string Password
        {
            get => _password;
            set => Set(ref _password, value);
        }

        public BindableCollection<MonHyperVCheckMachineConfiguration> MachineConfigurations
        {
            get => _machineConfigurations;
            set => Set(ref _machineConfigurations, value);
        }

        public MonHyperVCheckLimitConfiguration CPULimitConfiguration
        {
            get => _cPULimitConfiguration;
            set => Set(ref _cPULimitConfiguration, value);
        }

        public MonHyperVCheckLimitConfiguration MemoryLimitConfiguration
        {
            get => _memoryLimitConfiguration;
            set => Set(ref _memoryLimitConfiguration, value);
        }

        public MonHyperVCheckLimitConfiguration DataStoreLimitConfiguration
        {
            get => _dataStoreLimitConfiguration;
            set => Set(ref _dataStoreLimitConfiguration, value);
        }

        // conversion methods
        public override object ToRmmEntity()
        {
            // The machine list and all three limits are read here without a null check, and the
            // constructor ensures they exist. The machine collection is copied to a list before it
            // is projected.
            return new HyperVCheckInput
            {
                Hostname = Hostname,
                Username = Username,
                Password = DocuBoard.Common.Helper.StringCipher.Encrypt(Password),
                MachineConfigurations = MachineConfigurations.ToList().Select(config => config.ToRmmEntity())
                    .ToList(),
                CPULimitConfiguration = CPULimitConfiguration.ToRmmEntity(),
                MemoryLimitConfiguration = MemoryLimitConfiguration.ToRmmEntity(),
                DataStoreLimitConfiguration = DataStoreLimitConfiguration.ToRmmEntity()
            };
        }


        public override void FromRmmEntity(object checkInput)
        {
            // The direct cast throws an InvalidCastException for any object that is not a
            // HyperVCheckInput.
            var input = (HyperVCheckInput) checkInput;

            Hostname = input.Hostname;
            Username = input.Username;
            // This pairs with the Encrypt call in ToRmmEntity, so the property always holds the
            // plain text.
            Password = DocuBoard.Common.Helper.StringCipher.Decrypt(input.Password);

            // The new collection instance replaces the old one, and Set notifies bound views of
            // the change.
            MachineConfigurations =
                new BindableCollection<MonHyperVCheckMachineConfiguration>(
                    input.MachineConfigurations.Select(config => new MonHyperVCheckMachineConfiguration(config))
                        .ToList());

            // These replace the constructor defaults. The entity's values pass through the limit
            // setters, so they are clamped to the range 0.01 to 1.
            CPULimitConfiguration = new MonHyperVCheckLimitConfiguration(input.CPULimitConfiguration);
            MemoryLimitConfiguration = new MonHyperVCheckLimitConfiguration(input.MemoryLimitConfiguration);
            DataStoreLimitConfiguration = new MonHyperVCheckLimitConfiguration(input.DataStoreLimitConfiguration);
        }
    }
}
