namespace DocuBoard.DataObjects.Entities
{
    /// <summary>
    /// A machine reached over the network (Linux, Mac, IIS or server feature inventory) with the
    /// logon to use on it; RootUserName and RootPassword are for commands that need root.
    /// </summary>
    public class ExternalSystemMachine
    {
        public string IpAddressOrHostname { get; set; }

        public string Domain { get; set; }

        public string UserName { get; set; }

        public string Password { get; set; }

        public string RootUserName { get; set; }

        public string RootPassword { get; set; }
    }
}
