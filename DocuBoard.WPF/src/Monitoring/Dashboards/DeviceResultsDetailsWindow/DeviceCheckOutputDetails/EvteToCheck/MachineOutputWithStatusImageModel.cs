/*
 * Holds one machine output with the status icon that the details view model picks from the memory
 * and free-space limits. The Image setter freezes an icon that can be frozen, which makes it
 * readable from other threads, and it notifies even when the same image is set again.
 */
using Caliburn.Micro;
using RMM.Checks.Shared.Entities.EvteToCheck;
using System.Windows.Media;

namespace DocuBoard.WPF.Views.Monitoring.Dashboards.DeviceResultsDetailsWindow.DeviceCheckOutputDetails.EvteToCheck
{
    public class MachineOutputWithStatusImageModel : PropertyChangedBase
    {
        private ImageSource _image;
        private EvteToMachineOutput _machineOutput;

        public EvteToMachineOutput MachineOutput
        {
            get { return _machineOutput; }
            set
            {
                Set(ref _machineOutput, value, "MachineOutput");
            }
        }

        public ImageSource Image
        {
            get { return _image; }
            set
            {
                _image = value;
                if (_image?.CanFreeze ?? false)
                {
                    _image?.Freeze();
                }
                NotifyOfPropertyChange("Image");
            }
        }
    }
}
