/*
 * Holds the editable fields of an external application record for data binding and converts
 * between them and the transfer object. Each setter goes through SetProperty, which raises a
 * change notification only when the new value differs from the stored one. The DTO constructor
 * copies a transfer object in, and the ExternalApplicationDTO getter builds a new one from the
 * current values.
 */
using TaldaLia.Bradefen.WebServices.Entities;
using TaldaLia.Bradefen.WebServices.Entities.PasswordManager;
using DevExpress.Mvvm;
using DevExpress.Mvvm.POCO;

namespace Bradefen.Controls.PasswordManager.ViewModels
{
    public class ExternalApplicationViewModel : BindableBase
    {
        private int _i3d;
        private byte[] _imageBytes;
        private string _name;
        private string _path;
        private string _commandLineParameters;
        private bool _vpnRequired;

        /// <summary>
        /// Each read allocates a new DTO, so changes made to the returned object never reach this
        /// view model.
        /// </summary>
        public ExternalApplicationDTO ExternalApplicationDTO
        {
            get
            {
                // The image array is assigned by reference, so the DTO and this view model share
                // the same bytes.
                return new ExternalApplicationDTO()
                {
                    I3D = this.I3D,
                    Image = this.ImageBytes,
                    Name = this.Name,
                    Path = this.Path,
                    CommandLineParameters = this.CommandLineParameters,
                    VPNRequired = this.VPNRequired
                };
            }
        }

        public int I3D
        {
            get { return _i3d; }
            set { SetProperty(ref _i3d, value, nameof(I3D)); }
        }

        public byte[] ImageBytes
        {
            get { return _imageBytes; }
            set { SetProperty(ref _imageBytes, value, nameof(ImageBytes)); }
        }

        public string Name
        {
            get { return _name; }
            set { SetProperty(ref _name, value, nameof(Name)); }
        }

        public string Path
        {
            get { return _path; }
            set { SetProperty(ref _path, value, nameof(Path)); }
        }

        public string CommandLineParameters
        {
            get { return _commandLineParameters; }
            set { SetProperty(ref _commandLineParameters, value, nameof(CommandLineParameters)); }
        }

        public bool VPNRequired
        {
            get { return _vpnRequired; }
            set { SetProperty(ref _vpnRequired, value, nameof(VPNRequired)); }
        }

        /// <summary>
        /// All fields keep their defaults: zero, null and false.
        /// </summary>
        public ExternalApplicationViewModel() { }

        public ExternalApplicationViewModel(ExternalApplicationDTO externalApplication) : this()
        {
            // Assigning through the properties raises a notification for each changed value, and a
            // null argument throws here on first access.
            this.I3D = externalApplication.I3D;
            this.ImageBytes = externalApplication.Image;
            this.Name = externalApplication.Name;
            this.Path = externalApplication.Path;
            this.CommandLineParameters = externalApplication.CommandLineParameters;
            this.VPNRequired = externalApplication.VPNRequired;
        }
    }
}
