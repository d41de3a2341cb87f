namespace DocuBoard.DataObjects.Entities
{
    /// <summary>
    /// A domain administrator's logon: the domain, the user name within it and the password.
    /// </summary>
    public class DomainAdminCredentials
    {
        public string DomainName { get; set; }

        public string Username { get; set; }

        public string Password { get; set; }
    }
}
