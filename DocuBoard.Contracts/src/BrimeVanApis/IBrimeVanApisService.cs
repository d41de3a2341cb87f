/*
 * Declares async settings operations for four integrations, each returning its data wrapped in a
 * Result. Woasi and Cvisio offer get, save-or-update and delete, vendor warranty settings go
 * through a filter, and MonIxvivo has only get and save-or-update.
 */
using TaldaLia.Bradefen.WebServices.Entities.Cvisio;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.Notification.Ixvivo;
using TaldaLia.Bradefen.WebServices.Entities.VendorWarrantyApi;
using TaldaLia.Bradefen.WebServices.Entities.Woasi;
using DocuBoard.Common.Helper;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DocuBoard.Contracts.BrimeVanApis
{
    /// <summary>
    /// Woasi, MonIxvivo and Cvisio each hold a single settings object; vendor warranty settings are
    /// a filtered list.
    /// </summary>
    public interface IBrimeVanApisService
    {
        Task<Result<WoasiSettingsDTO>> GetWoasiSettings();

        Task<Result<WoasiSettingsDTO>> SaveOrUpdateWoasiSettings(WoasiSettingsDTO settings);

        Task<Result> DeleteWoasiSettings();



        Task<Result<List<VendorWarrantyApiSettingsDTO>>> GetVendorWarrantySettingsByFilter(VendorWarrantyApiSettingFilter filter);

        /// <summary>
        /// Takes and returns a whole list, so several vendor entries can be written in one call.
        /// </summary>
        Task<Result<List<VendorWarrantyApiSettingsDTO>>> SaveOrUpdateVendorWarrantySettings(List<VendorWarrantyApiSettingsDTO> settings);

        /// <summary>
        /// Uses the same filter type as the lookup, so a filter built for
        /// GetVendorWarrantySettingsByFilter can be passed here as well.
        /// </summary>
        Task<Result> DeleteVendorWarrantySettings(VendorWarrantyApiSettingFilter filter);



        Task<Result<MonIxvivoSettingsDTO>> GetMonIxvivoSettings();

        Task<Result<MonIxvivoSettingsDTO>> SaveOrUpdateMonIxvivoSettings(MonIxvivoSettingsDTO settings);



        Task<Result<CvisioSettingsDTO>> GetCvisioSettings();

        Task<Result<CvisioSettingsDTO>> SaveOrUpdateCvisioSettings(CvisioSettingsDTO settings);

        Task<Result> DeleteCvisioSettings();
    }
}
