using System;
using Bradefen.Interfaces.Administration.Logins;

namespace DocuBoard.Contracts.Bradefen
{
    /// <summary>
    /// The licence server's ids of the licences the client checks (ILicenceService.CheckLicence).
    /// The product's own ids are not in the repository; these stand for them, so a licence server
    /// grants a licence only under these ids. The modules' ids are ApplicationKind's.
    /// </summary>
    public static class LicenseGuids
    {
        public static readonly Guid BrimevanPro = ApplicationKind.BrimevanPro.LicenseGuid;
        public static readonly Guid BrimevanMonitoring = ApplicationKind.BrimevanMonitoring.LicenseGuid;
        public static readonly Guid BrimevanRFlow = ApplicationKind.BrimevanRFlow.LicenseGuid;
        public static readonly Guid BrimevanSupRemo = ApplicationKind.BrimevanSupRemo.LicenseGuid;
        public static readonly Guid BrimevanN13Module = new Guid("96ebec24-7f53-40e8-9a25-8c6f515bd3e4");
        public static readonly Guid SmallBrimeVanInventoryForDalrotia = new Guid("4c20a35d-9037-4b6c-8827-d8e394041868");
        public static readonly Guid BrimevanBradefenUpdater = ApplicationKind.BrimevanBradefenUpdater.LicenseGuid;
        public static readonly Guid BrimevanInventory = ApplicationKind.BrimevanInventory.LicenseGuid;
        public static readonly Guid BrimevanCompliance = ApplicationKind.BrimevanCompliance.LicenseGuid;
        public static readonly Guid BrimevanDirectNowRealtimeConnection = ApplicationKind.BrimevanDirectNowRealtimeConnection.LicenseGuid;
        public static readonly Guid BrimevanEnterprise = new Guid("6dffa639-3a10-44dd-a432-faf450a0363a");
        public static readonly Guid BrimevanThirdPartyImport = new Guid("179a5393-ad99-4cb0-bb52-5e1a008d54f9");
        public static readonly Guid BrimevanPayPerUse = new Guid("8664c9a2-8119-40a3-b895-455dc59c33df");
        public static readonly Guid BrimevanRMMBackup = new Guid("b11eb032-ff98-4af4-aea7-a8bba4dd8b71");
        public static readonly Guid RiverTeamviewer = new Guid("a6792067-dce6-4fb4-94a7-705302dedb38");
        public static readonly Guid AuthlogicsRiverIntegration = new Guid("1a90ad1f-8756-4ab6-90e5-985e64b69403");
        public static readonly Guid Bitdefender = new Guid("7aec3ed5-911d-490e-93ee-e77c5b618cf2");
        public static readonly Guid INotify = ApplicationKind.INotify.LicenseGuid;
        public static readonly Guid TenantManager = new Guid("9371c1f8-0b32-41ca-82eb-59b615fc7f26");
    }
}
