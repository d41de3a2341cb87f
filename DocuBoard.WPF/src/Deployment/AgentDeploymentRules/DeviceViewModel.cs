/*
 * Holds one deployment-rule device for editing: the constructor copies the device name into a
 * property that raises change notifications, and GetUpdatedModel writes the edited name back.
 */
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.ZenvirixAgent;
using Bradefen.Core;

namespace DocuBoard.WPF.Views.Deployment.AgentDeploymentRules
{
    public class DeviceViewModel : PropertyChangedBase
    {
        private readonly ZenvirixAgentDeploymentRuleDeviceDTO _model;

        private string _deviceName;

        public DeviceViewModel(ZenvirixAgentDeploymentRuleDeviceDTO model)
        {
            Guard.NotNull(model, nameof(model));

            _model = model;
            DeviceName = _model.DeviceName;
        }

        public string DeviceName
        {
            get => _deviceName;
            set => Set(ref _deviceName, value);
        }

        /// <summary>
        /// Changes and returns the same record that was passed to the constructor, not a copy.
        /// </summary>
        public ZenvirixAgentDeploymentRuleDeviceDTO GetUpdatedModel()
        {
            _model.DeviceName = DeviceName;

            return _model;
        }
    }
}
