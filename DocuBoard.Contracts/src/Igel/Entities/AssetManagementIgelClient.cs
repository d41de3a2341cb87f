/*
 * Flat record describing one managed client device: name, network and location details, licence
 * data, hardware specs, up to two graphics chipsets and two monitors, BIOS data and update times.
 * Nullable dates and numbers let a missing reading stay null instead of becoming zero.
 */
using System;

namespace DocuBoard.Contracts.Igel.Entities
{
    public class AssetManagementIgelClient
    {
        public string Name { get; set; }

        public string MacAddress { get; set; }

        public string NetworkName { get; set; }

        public string Site { get; set; }

        public string Department { get; set; }

        public string Comment { get; set; }

        public string LastKnownIP { get; set; }

        public string TerminalKey { get; set; }

        public string ProductID { get; set; }

        public string OSType { get; set; }

        public DateTime? LastBootTime { get; set; }

        /// <summary>
        /// Unlike the nullable fields, uptime and usage time are plain decimals, so an unknown
        /// value reads 0.
        /// </summary>
        public decimal TotalUptime { get; set; }

        public decimal TotalUsageTime { get; set; }

        public string ActivationKey { get; set; }

        public DateTime? ExprationDate { get; set; }

        public string CPUInformation { get; set; }

        public int? CPUSpeed { get; set; }

        public int? FlashSize { get; set; }

        public int? MemorySize { get; set; }

        public int? NetworkSpeed { get; set; }

        public string DuplexMode { get; set; }

        /// <summary>
        /// Graphics slots are numbered 0 and 1, while the monitor slots are numbered 1 and 2.
        /// </summary>
        public string GraphicsChipSet0 { get; set; }

        public int? GraphicMemorySize0 { get; set; }

        public string GraphicsChipSet1 { get; set; }

        public int? GraphicMemorySize1 { get; set; }

        public string Monitor1Vendor { get; set; }

        public string Monitor1Model { get; set; }

        public string Monitor1SerialNumber { get; set; }

        public string Monitor1Size { get; set; }

        public string Monitor1NativeResolution { get; set; }

        /// <summary>
        /// Year and week of manufacture are stored as strings, not numbers.
        /// </summary>
        public string Monitor1YearOfManufacture { get; set; }

        public string Monitor1WeekOfManufacture { get; set; }

        public string Monitor1Edid { get; set; }

        public string Monitor2Vendor { get; set; }

        public string Monitor2Model { get; set; }

        public string Monitor2SerialNumber { get; set; }

        public string Monitor2Size { get; set; }

        public string Monitor2NativeResolution { get; set; }

        public string Monitor2YearOfManufacture { get; set; }

        public string Monitor2WeekOfManufacture { get; set; }

        public string Monitor2Edid { get; set; }

        public string DeviceType { get; set; }

        public string BiosVendor { get; set; }

        public string BiosVersion { get; set; }

        public string BiosDate { get; set; }

        public string SerialNumber { get; set; }

        public string SystemInfoCheckSum { get; set; }

        public DateTime? LastInfoUpdateTime { get; set; }

        public int? BatteryLevel { get; set; }
    }
}
