/*
 * Plain data carrier for one device row: id, IP address, display name and type, with no logic of
 * its own.
 */
namespace DocuBoard.WPF.Views.Monitoring.Checks.SNMPCheck
{
  public class MonSnmpUnifiedDevicesDTO
  {
    public int I3D { get; set; }

    public string IPAddress { get; set; }

    public string DisplayName { get; set; }

    public string DeviceType { get; set; }
  }
}
