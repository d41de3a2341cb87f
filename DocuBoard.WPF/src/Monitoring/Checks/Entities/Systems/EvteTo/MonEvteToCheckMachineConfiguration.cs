/*
 * Pairs a machine name with one datastore limit and one memory limit, and converts that pair to
 * and from EvteToCheckMachineConfiguration. The parameterless constructor creates both limits with
 * their fractional defaults. The entity constructor leaves it to FromRmmEntity to build them from
 * the entity's values.
 */
using Caliburn.Micro;
using RMM.Checks.Shared.Entities.EvteToCheck;

namespace DocuBoard.WPF.Views.Monitoring.Checks.Entities.Systems.EvteTo
{
    /// <summary>
    /// Per-machine EvteTo limits; the isRam flag passed to each limit picks its defaults.
    /// </summary>
    public class MonEvteToCheckMachineConfiguration : PropertyChangedBase
    {
        private MonEvteToCheckLimitConfiguration _dataStoreLimitConfiguration;
        private string _machineName;
        private MonEvteToCheckLimitConfiguration _memoryLimitConfiguration;

        public MonEvteToCheckMachineConfiguration()
        {
            DataStoreLimitConfiguration = new MonEvteToCheckLimitConfiguration(false);
            MemoryLimitConfiguration = new MonEvteToCheckLimitConfiguration(true);
        }

        /// <summary>
        /// This constructor does not chain to this(), so no default limits are created first. A
        /// null config, or a null nested limit configuration, throws during FromRmmEntity.
        /// </summary>
        public MonEvteToCheckMachineConfiguration(EvteToCheckMachineConfiguration config)
        {
            FromRmmEntity(config);
        }

        public string MachineName
        {
            get => _machineName;
            set => Set(ref _machineName, value);
        }

        public MonEvteToCheckLimitConfiguration DataStoreLimitConfiguration
        {
            get => _dataStoreLimitConfiguration;
            set => Set(ref _dataStoreLimitConfiguration, value);
        }

        public MonEvteToCheckLimitConfiguration MemoryLimitConfiguration
        {
            get => _memoryLimitConfiguration;
            set => Set(ref _memoryLimitConfiguration, value);
        }

        /// <summary>
        /// Each limit converts its own values, so limits in fixed mode are scaled back up by 1024³
        /// at this point.
        /// </summary>
        public EvteToCheckMachineConfiguration ToRmmEntity()
        {
            return new EvteToCheckMachineConfiguration
            {
                MachineName = MachineName,
                DataStoreLimitConfiguration = DataStoreLimitConfiguration.ToRmmEntity(),
                MemoryLimitConfiguration = MemoryLimitConfiguration.ToRmmEntity()
            };
        }

        public void FromRmmEntity(EvteToCheckMachineConfiguration config)
        {
            MachineName = config.MachineName;
            // The boolean must match the resource: false for the datastore and true for memory. It
            // is used only when LimitFixed is later toggled, and a mismatch would apply the wrong
            // defaults.
            DataStoreLimitConfiguration = new MonEvteToCheckLimitConfiguration(config.DataStoreLimitConfiguration, false);
            MemoryLimitConfiguration = new MonEvteToCheckLimitConfiguration(config.MemoryLimitConfiguration, true);
        }
    }
}
