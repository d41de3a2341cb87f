/*
 * Carries device data for the device drop dialog: the name, optional device and SNMP ids with
 * their flags, the slot height, and front and rear images as byte arrays.
 */
using TaldaLia.Bradefen.WebServices.Entities.ServerRack;

namespace DocuBoard.WPF.Views.ServerRack.EditView.DialogSettings.DragDropDialogs
{
    public class DeviceImageModel
    {
        public string Name { get; set; }
        public int? DeviceId { get; set; }
        public int? SnmpId { get; set; }
        public int SlotHeight { get; set; }
        public byte[] Image { get; set; }
        public byte[] ImageRear { get; set; }
        public bool HasDeviceId { get; set; }
        public bool HasSnmpiId { get; set; }

        public DeviceImageModel()
        {
        }

        /// <summary>
        /// Ids, slot height and images come from the DTO, which must not be null. The name and both
        /// flags come from the arguments instead.
        /// </summary>
        public DeviceImageModel(string name, ServerRackDeviceImageDTO deviceImageDto, bool hasDeviceId, bool hasSnmpId)
        {
            Name = name;
            DeviceId = deviceImageDto.DeviceI3d;
            SnmpId = deviceImageDto.SnmpI3d;
            SlotHeight = deviceImageDto.SlotHeight;
            Image = deviceImageDto.Image;
            ImageRear = deviceImageDto.ImageRear;
            HasDeviceId = hasDeviceId;
            HasSnmpiId = hasSnmpId;
        }
    }
}
