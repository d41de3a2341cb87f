using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using DevExpress.Mvvm.Native;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace DocuBoard.BL.VariableWizard.Actions.Deployment.WithDomain
{
    /// <summary>
    /// This class stores an active directory entry in a simplified way.
    /// </summary>
    public class AdOrgUnit : PropertyChangedBase
    {
        private AssetManagementADOrganizationalUnitDTO _adUnitDto;

        /// <summary>
        /// Represents the list of active directory computers that are part of this organizational unit.
        /// </summary>
        public readonly List<AssetManagementADComputerDTO> UnitComputers;

        /// <summary>
        /// Initializes an new instance of the <see cref="AdOrgUnit"/> class.
        /// </summary>
        /// <param name="dto">
        /// The representing active directory organizational unit.
        /// </param>
        /// <param name="unitComputers">
        /// A list of active directory computers that are member of this unit.
        /// </param>
        public AdOrgUnit(AssetManagementADOrganizationalUnitDTO dto, List<AssetManagementADComputerDTO> unitComputers)
        {
            // The list is kept as given, not copied. If it is null, FindChildrenFromRealDevices
            // does nothing and AssignedDeviceI3Ds stays null.
            this.UnitComputers = unitComputers;
            this._adUnitDto = dto;
            this.NotifyOfPropertyChange(() => DisplayName);
        }

        /// <summary>
        /// Gets the representing organizational unit dto.
        /// </summary>
        public AssetManagementADOrganizationalUnitDTO AdUnitDto
        {
            get
            {
                return this._adUnitDto;
            }
            // Raises change notifications for every property derived from the dto, so bindings to
            // the display name and ids refresh too.
            private set
            {
                this._adUnitDto = value;
                this.NotifyOfPropertyChange(nameof(this.AdUnitDto));
                this.NotifyOfPropertyChange(() => DisplayName);
                this.NotifyOfPropertyChange(() => I3D);
                this.NotifyOfPropertyChange(() => ParentI3D);
            }
        }

        /// <summary>
        /// Gets the dto's i3d.
        /// </summary>
        public int? I3D => this.AdUnitDto?.I3D;

        /// <summary>
        /// Gets the parent i3d.
        /// </summary>
        public int? ParentI3D => this.AdUnitDto?.ParentI3D;

        /// <summary>
        /// Represents a list of device Ids that are part of this organizational unit.
        /// </summary>
        public List<int> AssignedDeviceI3Ds { get; private set; }

        /// <summary>
        /// This will searche all real existing devices that are within this OU and add them to the <see cref="AssignedDeviceI3Ds"/> list.
        /// </summary>
        /// <param name="allDevicesI3Ds">List of all devices.</param>
        /// <returns>Task.</returns>
        public async Task FindChildrenFromRealDevices(List<int> allDevicesI3Ds)
        {
            if (this.UnitComputers == null)
            {
                return;
            }

            this.AssignedDeviceI3Ds = await Task.Run(() =>
            {
                // Keeps the order and duplicates of allDevicesI3Ds. For example, all [1,2,3,2]
                // with unit computers [2,5] gives [2,2]. A null allDevicesI3Ds faults the task.
                return allDevicesI3Ds.Where(d => this.UnitComputers.Select(x => x.DeviceI3D).Contains(d)).ToList();
            });
        }

        /// <summary>
        /// Throws when the dto is null, unlike I3D and ParentI3D, which return null.
        /// </summary>
        public string DisplayName => this.AdUnitDto.Ou;
    }
}
