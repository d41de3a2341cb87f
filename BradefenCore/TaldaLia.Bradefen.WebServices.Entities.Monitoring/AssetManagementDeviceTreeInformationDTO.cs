using System;
using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring
{
    public class AssetManagementDeviceTreeInformationDTO
    {
        public TaldaLia.Bradefen.WebServices.Entities.DocuBoard.AntiVirus.AntivirusProduct? Antivirus { get; set; }

        public object Category { get; set; }

        public object ClassTranslated { get; set; }

        public int CustomerI3D { get; set; }

        public object CustomerSite { get; set; }

        public int? CustomerSiteI3D { get; set; }

        public string DeviceClass { get; set; }

        public Guid? DeviceGuid { get; set; }

        public int DeviceId { get; set; }

        public string DeviceTypeName { get; set; }

        public DateTime? DeviceUptime { get; set; }

        public string DiskInfoText { get; set; }

        public string DisplayText { get; set; }

        public string DNSHostName { get; set; }

        public string Domain { get; set; }

        public object ExReadiness { get; set; }

        public string GraphicsCardInfo { get; set; }

        public string GraphicsCardName { get; set; }

        public object HardwareManufacturer { get; set; }

        public bool HasDalrotia { get; set; }

        public bool? HasTpmModule { get; set; }

        public int I3D { get; set; }

        public string IPAddress { get; set; }

        public bool IsLaptop { get; set; }

        public DateTime? LastContact { get; set; }

        public object LastKnownContact { get; set; }

        public object LastLoggedInUser { get; set; }

        public object LastSeen { get; set; }

        public DateTime? LastUpdate { get; set; }

        public object LastUser { get; set; }

        public object Location { get; set; }

        public double LockedPercent { get; set; }

        public object LoggedOnUser { get; set; }

        public object MACAddresses { get; set; }

        public string MemoryInfo { get; set; }

        public string ModelManufacturerName { get; set; }

        public object NameDisplay { get; set; }

        public string OperatingSystem { get; set; }

        public int OSReleaseId { get; set; }

        public string ProcessorInfo { get; set; }

        public string ProcessorName { get; set; }

        public string RAM { get; set; }

        public int SerialNumber { get; set; }

        public string ShortName { get; set; }

        public string SupRemoClientID { get; set; }

        public int TeamviewerClientId { get; set; }

        public object TotalDiskSpace { get; set; }

        public string UserName { get; set; }

        public List<AssetManagementDeviceTreeInformationDTO> ObjectToList()
        {
            return new List<AssetManagementDeviceTreeInformationDTO> { this };
        }
    }
}
