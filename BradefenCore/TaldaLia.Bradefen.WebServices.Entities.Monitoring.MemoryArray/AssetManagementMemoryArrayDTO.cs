using System;
using Bradefen.Interfaces.Monitoring.Nable.Assets.MemoryArray;

namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.MemoryArray
{
    public class AssetManagementMemoryArrayDTO
    {
        public string Caption { get; set; }

        public string CreationClassName { get; set; }

        public float? Depth { get; set; }

        public string Description { get; set; }

        public object ErrorCorrection { get; set; }

        public object ExtendedMaximumCapacity { get; set; }

        public float? Height { get; set; }

        public bool? HotSwappable { get; set; }

        public int I3D { get; set; }

        public DateTime ImportedAt { get; set; }

        public DateTime? InstallDate { get; set; }

        public MemoryArrayLocation? Location { get; set; }

        public string Manufacturer { get; set; }

        public ulong? MaxCapacity { get; set; }

        public object MaximumCapacity { get; set; }

        public int MemoryArrayIndex { get; set; }

        public int MemoryDeviceCount { get; set; }

        public int? MemoryDevices { get; set; }

        public MemoryArrayMemoryErrorCorrection? MemoryErrorCorrection { get; set; }

        public object MemorySlots { get; set; }

        public string Model { get; set; }

        public int MotherboardI3D { get; set; }

        public string Name { get; set; }

        public string OtherIdentifyingInfo { get; set; }

        public string PartNumber { get; set; }

        public bool? PoweredOn { get; set; }

        public bool? Removable { get; set; }

        public bool? Replaceable { get; set; }

        public string SerialNumber { get; set; }

        public string SKU { get; set; }

        public MemoryArrayStatus? Status { get; set; }

        public string Tag { get; set; }

        public global::Bradefen.Interfaces.Monitoring.Nable.Assets.MemoryArray.MemoryArrayUse? Use { get; set; }

        public string Version { get; set; }

        public float? Weight { get; set; }

        public float? Width { get; set; }
    }
}
