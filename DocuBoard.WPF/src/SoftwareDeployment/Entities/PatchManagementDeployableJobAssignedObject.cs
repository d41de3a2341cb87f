using Bradefen.Data.WebServices.DocuBoard.PackageDeployment.Scheduler;

namespace DocuBoard.WPF.Views.SoftwareDeployment.Entities
{
    /// <summary>
    /// An object (device) assigned to a patch management job.
    /// </summary>
    public class PatchManagementDeployableJobAssignedObject
    {
        private readonly PatchManagementDeployableJobAssignedObjectDTO _dto;

        public PatchManagementDeployableJobAssignedObject(PatchManagementDeployableJobAssignedObjectDTO dto)
        {
            _dto = dto;
        }

        public int I3D => _dto.I3D;

        public PatchManagementDeployableJobAssignedObjectDTO ToDto()
        {
            return _dto;
        }
    }
}
