using Bradefen.Interfaces.Dalrotia;
using TaldaLia.Bradefen.WebServices.Entities.Dalrotia;
using TaldaLia.Bradefen.WebServices.RestRequests.Dalrotia;
using DocuBoard.Common.Helper;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DocuBoard.Contracts.Dalrotia
{
    /// <summary>
    /// Service contract for Dalrotia configurations, device information, license information and
    /// customer prices. License information and customer prices are saved one object at a time,
    /// while configurations and device hashes are saved as lists. Deleting customer prices by
    /// filter returns the removed int identifiers, whereas the other deletes return only a Result.
    /// HasDalrotia answers for each given device I3D.
    /// </summary>
    public interface IAssetManagementDalrotiaService
    {
        /// <summary>
        /// Lädt die angeforderten Dalrotia-Konfigurationen
        /// </summary>
        Task<Result<List<AssetManagementDalrotiaConfigurationDTO>>> GetAssetManagementDalrotiaConfigurations(
            DalrotiaConfigurationFilter filter);

        /// <summary>
        /// Erstellt oder aktualisiert Dalrotia-Konfigurationen
        /// </summary>
        Task<Result<List<AssetManagementDalrotiaConfigurationDTO>>> SaveOrUpdateAssetManagementDalrotiaConfigurations(
            List<AssetManagementDalrotiaConfigurationDTO> toSave);

        /// <summary>
        ///   Löscht Dalrotia-Konfigurationen
        /// </summary>
        Task<Result> DeleteAssetManagementDalrotiaConfigurations(DalrotiaConfigurationFilter filter);

        /// <summary>
        ///   Löscht Dalrotia-Geräteinformationen
        /// </summary>
        Task<Result> DeleteDalrotiaDeviceInformationByFilter(AssetManagementDalrotiaDeviceInformationFilter filter);

        /// <summary>
        /// Lädt die angeforderten Dalrotia-Lizenzinformationen
        /// </summary>
        Task<Result<List<AssetManagementDalrotiaLicenseInformationDTO>>> GetAssetManagementDalrotiaLicenseInformations(
            DalrotiaLicenseInformationFilter filter);

        /// <summary>
        /// Lädt die I3Ds der MSP-Kunden
        /// </summary>
        Task<Result<List<int>>> GetMspCustomerI3Ds();

        /// <summary>
        /// Erstellt oder aktualisiert eine Dalrotia-Lizenzinformation
        /// </summary>
        Task<Result<AssetManagementDalrotiaLicenseInformationDTO>> SaveOrUpdateAssetManagementDalrotiaLicenseInformations(
            AssetManagementDalrotiaLicenseInformationDTO toSave);

        /// <summary>
        ///   Löscht Dalrotia-Lizenzinformationen
        /// </summary>
        Task<Result> DeleteAssetManagementDalrotiaLicenseInformations(DalrotiaLicenseInformationFilter filter);

        /// <summary>
        /// Lädt die Dalrotia-Geräte mit Lizenz-Hash
        /// </summary>
        Task<Result<List<AssetManagementDalrotiaDeviceInformationDTO>>> GetDalrotiaDevicesWithLicenseHash(
            AssetManagementDalrotiaDeviceInformationFilter filter);

        /// <summary>
        /// Lädt die Übersichten der Dalrotia-Konfigurationen
        /// </summary>
        Task<Result<List<AssetManagementDalrotiaConfigurationOverviewDTO>>> GetDalrotiaConfigurationOverviewsByFilter(
            DalrotiaConfigurationFilter filter);

        /// <summary>
        /// Erstellt oder aktualisiert Geräte mit ihren Dalrotia-Hashes
        /// </summary>
        Task<Result> SaveOrUpdateDeviceWithDalrotiaHashes(List<AssetManagementDalrotiaDeviceInformationDTO> devicesWithHashes);

        /// <summary>
        /// Prüft, ob auf den Geräten Dalrotia vorhanden ist
        /// </summary>
        Task<Result<List<AssetManagementDalrotiaHasDalrotiaDTO>>> HasDalrotia(List<int> deviceI3Ds);

        /// <summary>
        /// Prüft, ob eine gültige Dalrotia-Lizenz existiert
        /// </summary>
        Task<Result<bool>> HasAnyValidDalrotiaLicense();

        /// <summary>
        /// Prüft, ob die E-Mail-Adresse in einer Dalrotia-Lizenz verwendet wird
        /// </summary>
        Task<Result<bool>> IsEmailInAnyDalrotiaLicense(AssetManagementIsEmailInAnyDalrotiaLicenseRequest request);

        /// <summary>
        /// Erstellt oder aktualisiert Dalrotia-Kundenpreise
        /// </summary>
        Task<Result<AssetManagementDalrotiaCustomerPricesDTO>> SaveOrUpdateDalrotiaCustomerPrices(
            AssetManagementDalrotiaCustomerPricesDTO price);

        /// <summary>
        /// Lädt die angeforderten Dalrotia-Kundenpreise
        /// </summary>
        Task<Result<List<AssetManagementDalrotiaCustomerPricesDTO>>> GetDalrotiaCustomerPricesByFilter(
            AssetManagementDalrotiaCustomerPricesFilter filter);

        /// <summary>
        ///   Löscht Dalrotia-Kundenpreise
        /// </summary>
        Task<Result<List<int>>> DeleteDalrotiaCustomerPricesByFilter(AssetManagementDalrotiaCustomerPricesFilter filter);
    }
}
