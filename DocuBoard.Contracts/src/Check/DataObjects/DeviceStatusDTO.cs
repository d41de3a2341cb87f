/*
 * Flat row of customer, device, check name, status and drive, all plain strings.
 */
namespace DocuBoard.Contracts.Check.DataObjects
{
    public class DeviceStatusDTO
    {
        public string CustomerName { get; set; }
        public string DeviceName { get; set; }
        public string CheckName { get; set; }
        public string Status { get; set; }
        public string Drive { get; set; }
    }
}
