/*
 * View-model for a performance check with separate processor and memory settings, each switched on
 * by its own Activate flag. The entity has no such flags: ToRmmEntity sends a null configuration
 * for a monitor that is off, and FromRmmEntity reads a null configuration as off. Whether a
 * monitor is on is therefore carried only by the presence of its configuration.
 */
using DocuBoard.WPF.Views.Monitoring.Checks.Entities.General;
using RMM.Checks.Shared.Entities.PerformanceCheck;

namespace DocuBoard.WPF.Views.Monitoring.Checks.Entities.Systems
{
    public class MonPerformanceCheckInput : MonCheckInputBase
    {
        private MonPerformanceCheckConfiguration _memoryCheckConfiguration;
        private MonPerformanceCheckConfiguration _processorCheckConfiguration;
        private bool _activateCpuMonitoring;
        private bool _activateMemoryMonitoring;

        public MonPerformanceCheckInput()
        {
            ActivateCpuMonitoring = true;
            ActivateMemoryMonitoring = true;
            ProcessorCheckConfiguration = new MonPerformanceCheckConfiguration();
            MemoryCheckConfiguration = new MonPerformanceCheckConfiguration();
        }

        public MonPerformanceCheckInput(PerformanceCheckInput input) : this()
        {
            FromRmmEntity(input);
        }

        public MonPerformanceCheckConfiguration ProcessorCheckConfiguration
        {
            get => _processorCheckConfiguration;
            set => Set(ref _processorCheckConfiguration, value);
        }

        public MonPerformanceCheckConfiguration MemoryCheckConfiguration
        {
            get => _memoryCheckConfiguration;
            set => Set(ref _memoryCheckConfiguration, value);
        }

        public bool ActivateCpuMonitoring
        {
            get => _activateCpuMonitoring;
            set => Set(ref _activateCpuMonitoring, value);
        }

        public bool ActivateMemoryMonitoring
        {
            get => _activateMemoryMonitoring;
            set => Set(ref _activateMemoryMonitoring, value);
        }

        public override object ToRmmEntity()
        {
            // A disabled monitor's settings are not sent, so after a reload that monitor's
            // configuration is whatever the wrapper builds from null.
            return new PerformanceCheckInput {
                ProcessorCheckConfiguration = ActivateCpuMonitoring ? ProcessorCheckConfiguration.ToRmmEntity() : null,
                MemoryCheckConfiguration = ActivateMemoryMonitoring ? MemoryCheckConfiguration.ToRmmEntity() : null
            };
        }

        public override void FromRmmEntity(object checkInput)
        {
            var input = (PerformanceCheckInput)checkInput;
            // The (object) cast makes this a plain reference test against null that ignores any
            // overloaded != on the configuration type.
            ActivateCpuMonitoring = (object)input.ProcessorCheckConfiguration != null;
            ActivateMemoryMonitoring = (object)input.MemoryCheckConfiguration != null;
            // The received configuration, null included, is passed to the wrapper constructor, so
            // both properties are replaced even for monitors that are off.
            ProcessorCheckConfiguration = new MonPerformanceCheckConfiguration(input.ProcessorCheckConfiguration);
            MemoryCheckConfiguration = new MonPerformanceCheckConfiguration(input.MemoryCheckConfiguration);
        }
    }
}
