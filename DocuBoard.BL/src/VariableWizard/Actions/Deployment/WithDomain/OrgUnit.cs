/*
 * Holds a bindable organisational unit built from a DTO plus the unit's item list.
 * FindChildrenFromRealDevices narrows a caller-supplied list of device IDs to those that also
 * appear among the unit's Windows devices, and stores the result as AssignedDeviceI3Ds. That list
 * stays null until the method is called, and it also stays null when the unit was built without
 * items.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Caliburn.Micro;
using Bradefen.Data.WebServices.DocuBoard;

namespace DocuBoard.BL.VariableWizard.Actions.Deployment.WithDomain
{
    public class OrgUnit : PropertyChangedBase
    {
        private readonly AssetManagementOrgUnitItemsDTO _children;
        /// <summary>
        /// Null until FindChildrenFromRealDevices assigns it.
        /// </summary>
        private List<int> _assignedDeviceI3Ds;
        private string _description;
        private string _name;
        private int _orgUnitI3D;

        public OrgUnit(AssetManagementOrgUnitDTO dto, AssetManagementOrgUnitItemsDTO children)
        {
            _children = children;
            Name = dto.Name;
            Description = dto.Description;
            OrgUnitI3D = dto.I3D;
        }

        public string Name
        {
            get => _name;
            // The setter raises a change notification on every assignment, even when the value is
            // unchanged.
            set
            {
                _name = value;
                NotifyOfPropertyChange(() => Name);
            }
        }

        public string Description
        {
            get => _description;
            set
            {
                _description = value;
                NotifyOfPropertyChange(() => Description);
            }
        }

        public int OrgUnitI3D
        {
            get => _orgUnitI3D;
            set
            {
                _orgUnitI3D = value;
                NotifyOfPropertyChange(() => OrgUnitI3D);
            }
        }

        public List<int> AssignedDeviceI3Ds
        {
            get => _assignedDeviceI3Ds;
            set
            {
                _assignedDeviceI3Ds = value;
                NotifyOfPropertyChange(() => AssignedDeviceI3Ds);
            }
        }

        public async Task FindChildrenFromRealDevices(List<int> allDevicesI3Ds)
        {
            if (_children == null)
            {
                return;
            }

            // The filter runs on the thread pool and keeps the caller's order. For example,
            // devices [1, 2, 3] checked against Windows devices {2, 3, 7} give [2, 3]. If
            // WindowsDevices is null, the comparison with true fails for every ID, so the result
            // is an empty list rather than null.
            AssignedDeviceI3Ds =
                await Task.Run(() => allDevicesI3Ds
                    .Where(d => _children.WindowsDevices?.Select(x => x.I3D).Contains(d) == true)
                    .ToList());
        }
    }
}
