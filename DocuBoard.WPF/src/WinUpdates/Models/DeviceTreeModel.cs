/*
 * Represents a single device leaf in the tree that has no policies, with a non-nullable ID, a
 * name, and the device kind node given at construction, which GetParent returns; the setters raise
 * change notifications through Set.
 */
using System.Security.Policy;
using Caliburn.Micro;

namespace DocuBoard.WPF.Views.WinUpdates.Models
{
    public class DeviceTreeModel : PropertyChangedBase
    {
        private int _deviceI3D;
        private string _deviceName;
        private readonly DeviceKindTreeModel _parent;

        public DeviceTreeModel(DeviceKindTreeModel parent)
        {
            _parent = parent;
        }

        public int DeviceI3D
        {
            get => _deviceI3D;
            set { this.Set(ref _deviceI3D, value); }
        }

        public string DeviceName
        {
            get => _deviceName;
            set { this.Set(ref _deviceName, value); }
        }

        public DeviceKindTreeModel GetParent()
        {
            return _parent;
        }
    }
}
