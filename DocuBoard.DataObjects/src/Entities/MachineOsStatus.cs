namespace DocuBoard.DataObjects.Entities
{
    /// <summary>
    /// Outcome of probing one address: whether it answered and, when it could be asked, whether it
    /// runs Linux or macOS (null when that could not be told).
    /// </summary>
    public class MachineOsStatus
    {
        public string IpAddress { get; set; }

        public bool IsOnline { get; set; }

        public bool? IsLinux { get; set; }

        public bool? IsMac { get; set; }
    }
}
