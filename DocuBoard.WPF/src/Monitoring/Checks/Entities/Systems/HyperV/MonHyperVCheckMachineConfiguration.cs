/*
 * Pairs a machine name with a memory limit and converts the pair to and from
 * HyperVCheckMachineConfiguration. When no values are given, the memory limit defaults to error
 * 0.9 and warning 0.75.
 */
using Caliburn.Micro;
using RMM.Checks.Shared.Entities.HyperVCheck;

namespace DocuBoard.WPF.Views.Monitoring.Checks.Entities.Systems.HyperV
{
    public class MonHyperVCheckMachineConfiguration : PropertyChangedBase
    {
        private string _machineName;
        private MonHyperVCheckLimitConfiguration _memoryLimitConfiguration;

        /// <summary>
        /// The optional parameters let this constructor be called with no arguments. They are
        /// passed on in error-then-warning order.
        /// </summary>
        public MonHyperVCheckMachineConfiguration(decimal ramErrorLimit = .9M, decimal ramWarningLimit = .75M)
        {
            MemoryLimitConfiguration = new MonHyperVCheckLimitConfiguration(ramErrorLimit, ramWarningLimit);
        }

        /// <summary>
        /// This constructor does not create a default limit. FromRmmEntity builds it, and a null
        /// config throws there.
        /// </summary>
        public MonHyperVCheckMachineConfiguration(HyperVCheckMachineConfiguration config)
        {
            FromRmmEntity(config);
        }

        public string MachineName
        {
            get => _machineName;
            set => Set(ref _machineName, value);
        }

        public MonHyperVCheckLimitConfiguration MemoryLimitConfiguration
        {
            get => _memoryLimitConfiguration;
            set => Set(ref _memoryLimitConfiguration, value);
        }

        public HyperVCheckMachineConfiguration ToRmmEntity()
        {
            return new HyperVCheckMachineConfiguration
            {
                MachineName = MachineName,
                MemoryLimitConfiguration = MemoryLimitConfiguration.ToRmmEntity()
            };
        }

        public void FromRmmEntity(HyperVCheckMachineConfiguration config)
        {
            MachineName = config.MachineName;
            // A new limit object replaces the old one, and its values from the entity are clamped
            // to the range 0.01 to 1.
            MemoryLimitConfiguration = new MonHyperVCheckLimitConfiguration(config.MemoryLimitConfiguration);
        }
    }
}
