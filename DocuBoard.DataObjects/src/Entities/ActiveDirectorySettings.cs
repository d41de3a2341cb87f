namespace DocuBoard.DataObjects.Entities
{
    /// <summary>
    /// After how many days without a logon directory users and computers get flagged.
    /// </summary>
    public class ActiveDirectorySettings : ILocalInformation
    {
        public int MarkActiveDirectoryUsersAfterNDays { get; set; }

        public int MarkActiveDirectoryComputersAfterNDays { get; set; }
    }
}
