/*
 * Looks up, adds and deletes a MAC-prefix-to-vendor mapping through IMacToVendorService.
 * Validation queries by the formatted prefix: exactly one hit becomes ExistingMacAddressObject and
 * blocks adding, anything else clears it and allows adding. Adding saves the typed address and
 * vendor and takes the first returned object as the existing one. Deleting removes that object and
 * resets both fields. The commands' CanExecute checks tie this together, so Validate must succeed
 * with no match before Add is enabled.
 */
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Device.AssetManagementMacToVendor;
using Bradefen.Core.Extensions;
using DevExpress.Mvvm;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen.Inventory;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.Settings.Monitoring.SystemSettings.MacAddressVendors
{
    public class MacVendorManagementViewModel : Screen
    {

        private readonly IMacToVendorService _vendorService;

        /// <summary>
        /// Starts false, so the add command stays disabled until a validation finds no single
        /// match.
        /// </summary>
        private bool _canAddAsNew = false;

        private AssetManagementMacToVendorObjectDTO _existingMacAddressObject;

        public MacVendorManagementViewModel(IMacToVendorService vendorService)
        {
            _vendorService = vendorService;
            InitCommands();
        }

        private void InitCommands()
        {
            // Validate and Add both need non-blank vendor and address text; Add also needs
            // CanAddAsNew.
            ValidateNewMacAddressCommand = new AsyncCommand(ValidateNewMacAddress, IsValid);
            AddNewMacAddressCommand = new AsyncCommand(AddNewMacAddress, () => IsValid() && CanAddAsNew);
            // The null-conditional makes the comparison false when there is no object, and an
            // object with I3D 0 also cannot be deleted.
            DeleteMacAddressCommand = new AsyncCommand(DeleteMacAddress, () => ExistingMacAddressObject?.I3D > 0);
        }

        private async Task DeleteMacAddress()
        {
            // On failure the current object and CanAddAsNew are left as they were.
            var result = await _vendorService.DeleteMacToVendorObject(ExistingMacAddressObject);

            if (!result.IsSuccess)
                return;

            ExistingMacAddressObject = null;
            CanAddAsNew = false;
        }

        private async Task AddNewMacAddress()
        {
            // The address is saved as typed; only the lookup in ValidateNewMacAddress passes it
            // through FormatMacAddress.
            var result = await _vendorService.SaveOrUpdateMacToVendorObjects(new()
            {
                new AssetManagementMacToVendorObjectDTO
                {
                    MacAddress = NewMacAddress,
                    VendorName = NewVendor
                }
            });

            // EmptyIfNull guards a null Data list. On failure or an empty result the state is
            // unchanged, so CanAddAsNew stays true.
            if (result.IsSuccess && result.Data.EmptyIfNull().Any())
            {
                ExistingMacAddressObject = result.Data.FirstOrDefault();
                CanAddAsNew = false;
            }
        }

        private bool IsValid()
        {
            return !string.IsNullOrWhiteSpace(NewVendor) && !string.IsNullOrWhiteSpace(NewMacAddress);
        }

        private async Task ValidateNewMacAddress()
        {
            var result = await _vendorService.GetAssetManagementMacToVendorObjectsByFilter(new()
            {
                MacAddress = FormatMacAddress(NewMacAddress),
            });

            // Exactly one match is required. Zero matches, or for example two matches, both fall
            // through and enable adding.
            if (result.IsSuccess && result.Data.EmptyIfNull().Count() == 1)
            {
                ExistingMacAddressObject = result.Data.FirstOrDefault();
                CanAddAsNew = false;
                return;
            }

            ExistingMacAddressObject = null;
            CanAddAsNew = true;
        }

        /// <summary>
        /// Reduces an address to its first three octets in upper case. "aa:bb:cc:dd:ee:ff" gives
        /// "AABBCC"; "aabbccddeeff" gives "AABBCC". Without colons, other separators are dropped and
        /// at most the first six remaining characters are kept.
        /// </summary>
        private string FormatMacAddress(string newMacAddress)
        {
            if (!newMacAddress.Contains(':'))
            {
                return new string(newMacAddress.Where(c => char.IsLetterOrDigit(c)).Take(6).ToArray()).ToUpper();
            }

            // With colons, each of the first three parts is kept whole, without padding or
            // trimming. For example, "a:b:c:d" splits into a, b, c, d, keeps a, b, c and gives
            // "ABC".
            return string.Join(string.Empty, newMacAddress.Split(':').Take(3)).ToUpper();
        }

        public string NewMacAddress { get; set; }
        public string NewVendor { get; set; }

        public AssetManagementMacToVendorObjectDTO ExistingMacAddressObject
        {
            get { return _existingMacAddressObject; }
            set
            {
                _ = Set(ref _existingMacAddressObject, value, nameof(ExistingMacAddressObject));
            }
        }
        public ICommand ValidateNewMacAddressCommand { get; set; }
        public ICommand AddNewMacAddressCommand { get; set; }
        public ICommand DeleteMacAddressCommand { get; set; }

        /// <summary>
        /// Feeds the add command's CanExecute together with IsValid.
        /// </summary>
        public bool CanAddAsNew
        {
            get { return _canAddAsNew; }
            set
            {
                Set(ref _canAddAsNew, value, nameof(CanAddAsNew));
            }
        }
    }
}
