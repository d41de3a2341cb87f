namespace DocuBoard.DataObjects.Entities
{
    /// <summary>
    /// For how many days since the last backup a backup shows green, and then orange.
    /// </summary>
    public class BackupSettings : ILocalInformation
    {
        public int GreenForNDays { get; set; }

        public int OrangeForNDays { get; set; }
    }
}
