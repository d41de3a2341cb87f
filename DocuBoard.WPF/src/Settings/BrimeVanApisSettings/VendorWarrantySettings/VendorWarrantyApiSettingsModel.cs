/*
 * Editable row for one vendor's warranty API settings that raises change notifications. It can be
 * built empty, from a stored DTO, or for a given vendor type that has no stored data.
 */
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.VendorWarrantyApi;

namespace DocuBoard.WPF.Views.Settings.BrimeVanApisSettings.VendorWarrantySettings
{
    public class VendorWarrantyApiSettingsModel : PropertyChangedBase
    {
        private int _i3d;
        private VendorWarrantyApiSettingsType _vendorType;
        private string _token;

        public VendorWarrantyApiSettingsModel()
        {
            // VendorType is not set here, so it keeps the enum's default value.
            I3D = 0;
            Token = string.Empty;
        }

        /// <summary>
        /// Copies the identifier, vendor type and token from the DTO; passing null throws
        /// NullReferenceException on the first access.
        /// </summary>
        public VendorWarrantyApiSettingsModel(VendorWarrantyApiSettingsDTO dto)
        {
            I3D = dto.I3D;
            VendorType = dto.VendorType;
            Token = dto.Token;
        }

        /// <summary>
        /// Gives a blank row for a vendor: I3D 0 and an empty token, with only the type filled in.
        /// </summary>
        public VendorWarrantyApiSettingsModel(VendorWarrantyApiSettingsType vendorType)
        {
            I3D = 0;
            VendorType = vendorType;
            Token = string.Empty;
        }

        public int I3D
        {
            get => _i3d;
            set => Set(ref _i3d, value);
        }

        public VendorWarrantyApiSettingsType VendorType
        {
            get => _vendorType;
            set => Set(ref _vendorType, value);
        }

        public string Token
        {
            get => _token;
            set => Set(ref _token, value);
        }
    }
}
