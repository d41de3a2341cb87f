/*
 * Builds one editable row for each value of the vendor type enum, filling each row from a matching
 * stored DTO where one exists, and turns the rows back into DTOs for saving. Initialize adds rows
 * to the existing collection without clearing it, so calling it twice on one instance gives two
 * rows per vendor.
 */
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.VendorWarrantyApi;
using GarteRex.Common.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.Settings.BrimeVanApisSettings.VendorWarrantySettings
{
    public class VendorWarrantySettingsViewModel : Screen
    {
        private BindableCollection<VendorWarrantyApiSettingsModel> _warrantySettings;

        public VendorWarrantySettingsViewModel()
        {
            WarrantySettings = new BindableCollection<VendorWarrantyApiSettingsModel>();
        }

        public BindableCollection<VendorWarrantyApiSettingsModel> WarrantySettings
        {
            get => _warrantySettings;
            set => Set(ref _warrantySettings, value);
        }

        public VendorWarrantySettingsViewModel Initialize(List<VendorWarrantyApiSettingsDTO> vendorWarrantyApiSettings)
        {
            // Looping over the enum rather than over the input list gives a row for every vendor
            // type even when nothing is stored, and skips DTOs whose type is not a defined value.
            var vendorTypes = Enum.GetValues(typeof(VendorWarrantyApiSettingsType))
                .Cast<VendorWarrantyApiSettingsType>().ToList();

            foreach (var type in vendorTypes)
            {
                // Only the first DTO for each vendor type is used, and later duplicates are
                // ignored. For example, input holding only a Dell entry with token "x" gives a
                // Dell row with token "x" and blank rows for the other vendor types.
                var dto = vendorWarrantyApiSettings.EmptyIfNull()
                    .FirstOrDefault(x => x.VendorType == type);
                
                if (dto == null)
                {
                    var newItem = new VendorWarrantyApiSettingsModel(type);
                    WarrantySettings.Add(newItem);
                }
                else
                {
                    var newItem = new VendorWarrantyApiSettingsModel(dto);
                    WarrantySettings.Add(newItem);
                }
            }
            
            // Returns the instance itself, so a caller can create and initialize it in one
            // expression.
            return this;
        }

        /// <summary>
        /// Produces one DTO per row in collection order, copying I3D, vendor type and token. Blank
        /// rows for vendors with no stored entry are included.
        /// </summary>
        public List<VendorWarrantyApiSettingsDTO> GetSettings()
        {
            var settings = new List<VendorWarrantyApiSettingsDTO>();
            foreach (var model in WarrantySettings)
            {
                settings.Add(new VendorWarrantyApiSettingsDTO
                {
                    I3D = model.I3D,
                    VendorType = model.VendorType,
                    Token = model.Token,
                });
            }

            return settings;
        }
    }
}
