namespace DocuBoard.BL.NTFS
{
    /// <summary>
    /// WMI names, rights values, localization keys (with their default texts) and log texts of the
    /// NTFS folder reader.
    /// </summary>
    public static class Message
    {
        public const string WMIScopeConnection = @"\\";
        public const string WMIScopeRootCIMv2ShareConnection = @"\root\cimv2";
        public const string WMIShareQuery = "SELECT Name, Path, Type FROM Win32_Share";
        public const string PropertyName = "Name";
        public const string PropertyPath = "Path";
        public const string PropertyType = "Type";
        public const string Admin = "ADMIN$";
        public const string IPC = "IPC$";
        public const string Print = "print$";
        public const string AdminShare = "$";
        public const string Antislash = @"\";
        public const string FileCommaSeparator = ", ";
        public const string FileFullControl = "268435456";
        public const string FileModify = "-536805376";
        public const string FileRaE = "-1610612736";
        public const string PingIpStatusSuccess = "Success";

        public const string CancelationInformation = "NTFS.CancelationInformation";
        public const string NTFSMessage = "NTFS permissions: ";
        public const string FolderCurrentItemInformation = "NTFS.FolderCurrentItemInformation";
        public const string NTFSFolderSearchingMessage = "NTFS.FolderSearching";
        public const string SubFolderCurrentItemInformation = "NTFS.SubFolderCurrentItemInformation";
        public const string NTFSFolderItemMessage = "Reading subfolder";
        public const string SubFolderCurrentItemSuffix = "...";
        public const string NTFSSubFolderSearchingMessage = "NTFS.SubFolderSearching";
        public const string NTFSFolderSearchMessage = "Reading the permissions of ";

        public const string GetFolderListFromWMI = "Reading the shared folders through WMI...";
        public const string GeneralExceptionMessage = "Error while reading the NTFS permissions";
        public const string GetFolderAccessControlLOGString = "Error while reading the folder permissions of ";
        public const string GetSharedFolderLOGString = "Error while reading the shared folders of ";
        public const string FolderAccessDeniedMessage = "Access denied on ";
        public const string IOExceptionMessage = "I/O error on ";
        public const string GetSubFolderMessage = "Error while reading the subfolders on ";
        public const string OnTheFolder = " on the folder ";
        public const string InTheSharedDrive = " in the share ";
        public const string NoMachineMessage = "No machine was given.";
        public const string NoNetworkDomainMessage = "No network domain was given.";
        public const string NoUserNameMessage = "No user name was given.";
        public const string NoPasswordMessage = "No password was given.";
        public const string NoLocalComputer = "The machine cannot be reached.";
    }
}
