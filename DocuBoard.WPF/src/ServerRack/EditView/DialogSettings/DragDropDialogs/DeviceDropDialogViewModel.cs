/*
 * Backs a dialog that collects device information after a device is dropped. InitializeAsync fills
 * the name, ids and images from the caller and loads rack templates from the server rack service,
 * the user edits the bound properties, and the apply or cancel command raises CloseWindowEvent.
 * Result stays false unless apply ran, so the owner reads it after the event to tell the two
 * apart. When CreateDeviceImage is set, apply also copies the edited values and both images, as
 * bytes, into DeviceImageModel, which the caller must assign first.
 */
using System.Windows.Input;
using TaldaLia.Bradefen.WebServices.Entities.ServerRack;
using DevExpress.Mvvm;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Helpers;
using DocuBoard.WPF.Resources;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using Bradefen.Interfaces.ServerRack;

namespace DocuBoard.WPF.Views.ServerRack.EditView.DialogSettings.DragDropDialogs
{
    public class DeviceDropDialogViewModel : Screen
    {
        private string _name;

        private int? _deviceId;

        private int? _snmpId;

        private int _slotHeight;

        private ImageSource _image;

        private ImageSource _imageRear;

        private bool _hasDeviceId;

        private bool _hasSnmpId;

        private DeviceImageModel _deviceImageModel;

        private List<ServerRackTreeTemplateDTO> _templates;

        private bool _getTemplate;

        private bool _createDeviceImage;

        private ServerRackTreeTemplateDTO _selectedItem;

        /// <summary>
        /// The setter ignores assignments, so the title always comes from the localized resource.
        /// </summary>
        public override string DisplayName
        {
            get => LocalizedStrings.DeviceDropDialogViewModel_DisplayName_GeräteinformationenNichtVorhanden;

            set
            {
            }
        }

        /// <summary>
        /// Raised by both apply and cancel; the subscriber closes the window and then checks
        /// Result.
        /// </summary>
        public event EventHandler CloseWindowEvent;

        public string Name
        {
            get => _name;
            // Caliburn.Micro's Set stores the value and raises PropertyChanged only when it
            // differs. The hand-written setters below do the same through an Equals check.
            set => Set(ref _name, value);
        }

        public int? DeviceId
        {
            get => _deviceId;
            set => Set(ref _deviceId, value);
        }

        public int? SnmpId
        {
            get => _snmpId;
            set => Set(ref _snmpId, value);
        }

        public int SlotHeight
        {
            get => _slotHeight;
            set => Set(ref _slotHeight, value);
        }

        public ImageSource Image
        {
            get => _image;
            set => Set(ref _image, value);
        }

        public ImageSource ImageRear
        {
            get => _imageRear;
            set => Set(ref _imageRear, value);
        }

        public DeviceImageModel DeviceImageModel
        {
            get => _deviceImageModel;

            set
            {
                if (Equals(value, _deviceImageModel))
                {
                    return;
                }

                _deviceImageModel = value;
                NotifyOfPropertyChange(() => DeviceImageModel);
            }
        }

        public List<ServerRackTreeTemplateDTO> Templates
        {
            get => _templates;

            set
            {
                if (Equals(value, _templates))
                {
                    return;
                }

                _templates = value;
                NotifyOfPropertyChange(() => Templates);
            }
        }

        public ServerRackTreeTemplateDTO SelectedItem
        {
            get => _selectedItem;

            set
            {
                if (Equals(value, _selectedItem))
                {
                    return;
                }

                _selectedItem = value;
                NotifyOfPropertyChange(() => SelectedItem);
            }
        }

        public bool HasDeviceId
        {
            get => _hasDeviceId;

            set => Set(ref _hasDeviceId, value);
        }

        public bool HasSnmpId
        {
            get => _hasSnmpId;

            set => Set(ref _hasSnmpId, value);
        }

        public bool GetTemplate
        {
            get => _getTemplate;

            set
            {
                if (value == _getTemplate)
                {
                    return;
                }

                _getTemplate = value;
                NotifyOfPropertyChange(() => GetTemplate);
            }
        }

        public bool CreateDeviceImage
        {
            get => _createDeviceImage;

            set
            {
                if (value == _createDeviceImage)
                {
                    return;
                }

                _createDeviceImage = value;
                NotifyOfPropertyChange(() => CreateDeviceImage);
            }
        }

        /// <summary>
        /// Starts false and is set to true only by ApplyDialog, just before CloseWindowEvent is
        /// raised.
        /// </summary>
        public bool Result { get; set; }

        public ICommand ApplyDialogCommand { get; }
        public ICommand CancelDialogCommand { get; }

        /// <summary>
        /// Templates starts as an empty list so that LoadTemplates can append to it. CanApply
        /// serves as the can-execute check for the apply command.
        /// </summary>
        public DeviceDropDialogViewModel()
        {
            Templates = new List<ServerRackTreeTemplateDTO>();

            ApplyDialogCommand = new DelegateCommand(ApplyDialog, CanApply);
            CancelDialogCommand = new DelegateCommand(CancelDialog);
        }

        /// <summary>
        /// Call once after construction and await it. Null or omitted byte arrays are handed to
        /// ImageHelper.ByteToImageSource unchanged.
        /// </summary>
        public async Task InitializeAsync(string name, int? deviceId = null, int? snmpId = null, byte[] image = null, byte[] imageRear = null)
        {
            Name = name;
            DeviceId = deviceId;
            SnmpId = snmpId;
            Image = ImageHelper.ByteToImageSource(image);
            ImageRear = ImageHelper.ByteToImageSource(imageRear);

            // GetTemplate is switched on by every initialization, whatever the arguments.
            GetTemplate = true;

            // An id counts only when it is positive: a deviceId of 0 or null leaves HasDeviceId
            // false, and 7 sets it true. These flags are only ever set to true here, never reset.
            if (DeviceId != null && DeviceId > 0)
            {
                HasDeviceId = true;
            }

            if (SnmpId != null && SnmpId > 0)
            {
                HasSnmpId = true;
            }

            // Templates load last, after every property is set, so an awaiting caller gets a fully
            // filled dialog.
            await LoadTemplates();
        }

        /// <summary>
        /// Resolves IServerRackService from the Caliburn.Micro container and requests templates
        /// with an empty filter. The result is appended to the list the constructor created rather
        /// than replacing it. SelectedItem becomes the first template, or null when the response
        /// holds none.
        /// </summary>
        private async Task LoadTemplates()
        {
            var response = await IoC.Get<IServerRackService>().GetServerRackTreeTemplates(new ServerRackTreeTemplateFilter());
            Templates.AddRange(response.Data);
            SelectedItem = Templates.FirstOrDefault();
        }

        /// <summary>
        /// Because &amp;&amp; binds tighter than ||, the result is true when a non-blank name comes
        /// with HasDeviceId, or when HasSnmpId, a positive SlotHeight and both images are all
        /// present. Example: name "Srv" with HasDeviceId true, SlotHeight 0 and no images gives
        /// true. HasSnmpId true with SlotHeight 2 and only a front image gives false.
        /// </summary>
        private bool CanApply()
        {
            var nameAvailable = !string.IsNullOrWhiteSpace(Name);
            var slotHeight = SlotHeight > 0;
            var image = Image != null;
            var imageRear = ImageRear != null;

            return nameAvailable && HasDeviceId || HasSnmpId && slotHeight && image && imageRear;
        }

        /// <summary>
        /// With CreateDeviceImage off, only Result and the event change. With it on,
        /// DeviceImageModel must already be non-null because its properties are written directly.
        /// </summary>
        private void ApplyDialog()
        {
            if (CreateDeviceImage)
            {
                DeviceImageModel.Name = Name;
                DeviceImageModel.DeviceId = DeviceId;
                DeviceImageModel.SnmpId = SnmpId;
                DeviceImageModel.SlotHeight = SlotHeight;
                DeviceImageModel.HasDeviceId = HasDeviceId;
                DeviceImageModel.HasSnmpiId = HasSnmpId;

                // A BitmapImage goes through ImageHelper.ImageToByte; any other ImageSource is
                // encoded with a new PngBitmapEncoder through ImageSourceToBytes.
                if (Image is BitmapImage bitmapImage)
                {
                    DeviceImageModel.Image = ImageHelper.ImageToByte(bitmapImage);
                }
                else
                {
                    DeviceImageModel.Image = ImageHelper.ImageSourceToBytes(new PngBitmapEncoder(), Image);
                }

                // The rear image follows the same rule, with its own encoder instance.
                if (ImageRear is BitmapImage bitmapRearImage)
                {
                    DeviceImageModel.ImageRear = ImageHelper.ImageToByte(bitmapRearImage);
                }
                else
                {
                    DeviceImageModel.ImageRear = ImageHelper.ImageSourceToBytes(new PngBitmapEncoder(), ImageRear);
                }
            }

            Result = true;
            CloseWindowEvent?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Result is not touched, so it is still false unless apply ran earlier.
        /// </summary>
        private void CancelDialog()
        {
            CloseWindowEvent?.Invoke(this, EventArgs.Empty);
        }
    }
}
