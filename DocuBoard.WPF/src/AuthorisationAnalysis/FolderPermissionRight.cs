/*
 * Pairs a file system rights mask with whether it is allowed or denied; both values are set once
 * in the constructor and are read-only from outside.
 */
using System.Security.AccessControl;

namespace DocuBoard.WPF.Views.AuthorisationAnalysis
{
    public class FolderPermissionRight
    {
        public FolderPermissionRight(FileSystemRights permissionType, AccessControlType permission)
        {
            this.PermissionType = permissionType;
            this.Permission = permission;
        }

        public FileSystemRights PermissionType { get; private set; }

        public AccessControlType Permission { get; private set; }
    }
}
