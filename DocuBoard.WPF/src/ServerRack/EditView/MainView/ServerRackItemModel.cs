/*
 * Holds one server-rack item for data binding in the rack editor. The DTO constructor copies every
 * field through the property setters, and each setter stores the value and raises a change
 * notification through Caliburn.Micro's Set. ToDto builds a new DTO from the current values, so
 * edits made through bindings reach the DTO only when ToDto is called.
 */
using System.ComponentModel.DataAnnotations;
using Caliburn.Micro;
using Bradefen.Interfaces;

namespace DocuBoard.WPF.Views.ServerRack.EditView.MainView
{
    public class ServerRackItemModel : Screen
    {
        /// <summary>
        /// Each field backs exactly one property below, and code should write it only through that
        /// property so the UI is notified.
        /// </summary>
        private int _i3d;
        private int _serverRackI3d;
        private int _deviceI3d;
        private BradefenObjectKindNumeric _deviceKind;
        private string _name;
        private int _positionX;
        private int _positionY;
        private int _slotHeight;
        private byte[] _image;
        private byte[] _imageRear;

        public int I3d
        {
            get => _i3d;
            // Set compares the new value with the stored one and raises PropertyChanged only when
            // they differ, so assigning the same value again notifies nothing.
            set => Set(ref _i3d, value);
        }

        public int ServerRackI3d
        {
            get => _serverRackI3d;
            set => Set(ref _serverRackI3d, value);
        }

        public int DeviceI3d
        {
            get => _deviceI3d;
            set => Set(ref _deviceI3d, value);
        }

        public BradefenObjectKindNumeric DeviceKind
        {
            get => _deviceKind;
            set => Set(ref _deviceKind, value);
        }

        public string Name
        {
            get => _name;
            set => Set(ref _name, value);
        }

        public int PositionX
        {
            get => _positionX;
            set => Set(ref _positionX, value);
        }

        public int PositionY
        {
            get => _positionY;
            set => Set(ref _positionY, value);
        }

        public int SlotHeight
        {
            get => _slotHeight;
            set => Set(ref _slotHeight, value);
        }

        public byte[] Image
        {
            get => _image;
            set => Set(ref _image, value);
        }

        public byte[] ImageRear
        {
            get => _imageRear;
            set => Set(ref _imageRear, value);
        }

        /// <summary>
        /// Leaves every value at its default: the int fields at zero, and Name, Image and ImageRear
        /// null.
        /// </summary>
        public ServerRackItemModel()
        {
        }

        /// <summary>
        /// A null DTO throws NullReferenceException on the first read, before any property is set.
        /// </summary>
        public ServerRackItemModel(TaldaLia.Bradefen.WebServices.Entities.ServerRack.ServerRackItemDTO serverRackItemDto)
        {
            I3d = serverRackItemDto.I3D;
            ServerRackI3d = serverRackItemDto.ServerRackI3D;
            DeviceI3d = serverRackItemDto.DeviceI3D;
            DeviceKind = serverRackItemDto.DeviceKind;
            Name = serverRackItemDto.Name;
            PositionX = serverRackItemDto.PositionX;
            PositionY = serverRackItemDto.PositionY;
            SlotHeight = serverRackItemDto.SlotHeight;
            Image = serverRackItemDto.Image;
            ImageRear = serverRackItemDto.ImageRear;
        }

        /// <summary>
        /// Copies all ten properties into a fresh DTO, in the same field-for-field mapping the
        /// constructor reads, so a round trip returns the same values.
        /// </summary>
        public TaldaLia.Bradefen.WebServices.Entities.ServerRack.ServerRackItemDTO ToDto()
        {
            return new TaldaLia.Bradefen.WebServices.Entities.ServerRack.ServerRackItemDTO
            {
                I3D = I3d,
                ServerRackI3D = ServerRackI3d,
                DeviceI3D = DeviceI3d,
                DeviceKind = DeviceKind,
                Name = Name,
                PositionX = PositionX,
                PositionY = PositionY,
                SlotHeight = SlotHeight,
                Image = Image,
                ImageRear = ImageRear
            };
        }
    }
}
