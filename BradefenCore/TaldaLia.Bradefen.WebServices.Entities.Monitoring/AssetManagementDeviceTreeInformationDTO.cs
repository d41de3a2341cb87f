using System;
using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring
{
    public class AssetManagementDeviceTreeInformationDTO
    {
        public object Antivirus { get; set; }

        public static object Category { get; set; }

        public static object ClassTranslated { get; set; }

        public int? CustomerI3D { get; set; }

        public static object CustomerSite { get; set; }

        public int? CustomerSiteI3D { get; set; }

        public string DeviceClass { get; set; }

        public Guid? DeviceGuid { get; set; }

        public int DeviceId { get; set; }

        public static string DeviceTypeName { get; set; }

        public DateTime? DeviceUptime { get; set; }

        public static string DiskInfoText { get; set; }

        public static string DisplayText { get; set; }

        public string DNSHostName { get; set; }

        public static object ExReadiness { get; set; }

        public static string GraphicsCardInfo { get; set; }

        public static string GraphicsCardName { get; set; }

        public static object HardwareManufacturer { get; set; }

        public static bool HasDalrotia { get; set; }

        public bool HasTpmModule { get; set; }

        public int? I3D { get; set; }

        public static string IPAddress { get; set; }

        public bool IsLaptop { get; set; }

        public DateTime LastContact { get; set; }

        public static object LastKnownContact { get; set; }

        public static object LastLoggedInUser { get; set; }

        public static object LastSeen { get; set; }

        public object LastUpdate { get; set; }

        public static object LastUser { get; set; }

        public static object Location { get; set; }

        public double LockedPercent { get; set; }

        public static object LoggedOnUser { get; set; }

        public static object MACAddresses { get; set; }

        public static string MemoryInfo { get; set; }

        public static string ModelManufacturerName { get; set; }

        public static object NameDisplay { get; set; }

        public string OperatingSystem { get; set; }

        public static int OSReleaseId { get; set; }

        public static string ProcessorInfo { get; set; }

        public static string ProcessorName { get; set; }

        public string RAM { get; set; }

        public static int SerialNumber { get; set; }

        public string ShortName { get; set; }

        public string SupRemoClientID { get; set; }

        public int TeamviewerClientId { get; set; }

        public static object TotalDiskSpace { get; set; }

        public string UserName { get; set; }

        public List<AssetManagementDeviceTreeInformationDTO> ObjectToList()
        {
            return new List<AssetManagementDeviceTreeInformationDTO> { this };
        }
    }
}
