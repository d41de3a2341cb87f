/*
 * Plain result row for a computer search: host and display names, IP address, operating system and
 * an availability flag.
 */
namespace DocuBoard.Contracts.ActiveDirectory.DataObjects
{
    public class ActiveDirectoryComputerSearch
    {
        public string HostName { get; set; }

        public string DisplayName { get; set; }

        public string IpAddress { get; set; }

        public string OperatingSystem { get; set; }

        public bool IsAvailable { get; set; }
    }
}
