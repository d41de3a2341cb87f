/*
 * Folds a list of permission DTOs for one folder and account into one object: each DTO becomes a
 * FolderPermissionRight, while folder id, user name and SIDs come from the first DTO.
 */
using System.Collections.Generic;
using System.Linq;
using Bradefen.Data.WebServices.Monitoring;

namespace DocuBoard.WPF.Views.AuthorisationAnalysis
{
    public class FolderPermission
    {
        public FolderPermission(IList<AssetManagementFolderPermissionDTO> dto)
        {
            // Indexing the first entry means an empty list throws; later entries add only their
            // rights, and their folder and account fields are ignored.
            AssetManagementFolderPermissionDTO first = dto[0];
            this.FolderPermissionRights = dto.Select<AssetManagementFolderPermissionDTO, FolderPermissionRight>((x => new FolderPermissionRight(x.PermissionType, x.Permission))).ToList<FolderPermissionRight>();
            this.FolderI3D = first.FolderI3D;
            this.UserName = first.UserName;
            this.AccountDomainSid = first.AccountDomainSid;
            this.AccountSid = first.AccountSid;
        }

        public int FolderI3D { get; set; }

        public List<FolderPermissionRight> FolderPermissionRights { get; private set; }

        public string UserName { get; set; }

        public string AccountDomainSid { get; set; }

        public string AccountSid { get; set; }
    }
}
