namespace DocuBoard.DataObjects.Entities
{
    /// <summary>
    /// Domain logon kept in the local information storage; the password is stored encrypted.
    /// </summary>
    public class ActiveDirectoryLoginData : ILocalInformation
    {
        public string Domain { get; set; }

        public string Username { get; set; }

        public string Password { get; set; }
    }
}
