namespace DocuBoard.Inventory.Implementation.Services.SMNP
{
    /// <summary>
    /// One network address to inventory, with the domain login used for the logon-based checks
    /// (telnet) and the SNMP community used for the SNMP queries.
    /// </summary>
    public class IPAddressInfoImpersonator
    {
        public IPAddressInfoImpersonator(string ipAddress, string domain, string username, string password, string community)
        {
            IpAddress = ipAddress;
            Domain = domain;
            Username = username;
            Password = password;
            Community = community;
        }

        public string IpAddress { get; }

        public string Domain { get; }

        public string Username { get; }

        public string Password { get; }

        public string Community { get; }
    }
}
