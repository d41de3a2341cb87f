using System;

namespace DocuBoard.Contracts.Bradefen
{
    /// <summary>
    /// Ids of the licensed modules whose licence the web service confirms (CheckHasLicense); each is
    /// the name-based UUID of "docuboard:licence:" and the module name.
    /// </summary>
    public static class LicenseGuids
    {
        public static readonly Guid AuthlogicsRiverIntegration = new Guid("284c1bf5-a199-5488-b616-a266d6794cd5");

        public static readonly Guid Bitdefender = new Guid("fe2ba9d2-4691-5e9c-9cb1-71a7e562e801");

        public static readonly Guid BrimevanBradefenUpdater = new Guid("5a2504e9-e3e5-5997-81ab-4b98fc982b63");

        public static readonly Guid BrimevanCompliance = new Guid("154a32aa-2773-5438-b8f5-c45cc7b15e29");

        public static readonly Guid BrimevanDirectNowRealtimeConnection = new Guid("37da7872-3b4d-5896-8950-35c6fcb7a05d");

        public static readonly Guid BrimevanEnterprise = new Guid("ffe3d462-8f8f-53d3-8370-a3b0a811c90e");

        public static readonly Guid BrimevanInventory = new Guid("63cc4b24-b439-5c58-a2d8-65b2ec0940b8");

        public static readonly Guid BrimevanMonitoring = new Guid("af814ebf-1498-5216-a669-ebc3587aa8c1");

        public static readonly Guid BrimevanN13Module = new Guid("3f3879c7-7677-512e-b29e-e35c699bd359");

        public static readonly Guid BrimevanPayPerUse = new Guid("6a9b6e3f-c292-5323-99f0-9f199cea4d7f");

        public static readonly Guid BrimevanPro = new Guid("64bc2c9e-16b0-537c-be36-02d7ba69d99d");

        public static readonly Guid BrimevanRFlow = new Guid("54193d70-70b6-50f5-8bcd-c05c374ab4eb");

        public static readonly Guid BrimevanRMMBackup = new Guid("bfc16dd9-202f-5fb3-afee-43a58a592247");

        public static readonly Guid BrimevanSupRemo = new Guid("ff0abb81-15c4-583b-8632-36072d91be5c");

        public static readonly Guid BrimevanThirdPartyImport = new Guid("614b6a52-144b-57e2-bca7-623131da5872");

        public static readonly Guid RiverTeamviewer = new Guid("c327f5a8-3fb4-5c90-be46-e7e55f14c845");

        public static readonly Guid SmallBrimeVanInventoryForDalrotia = new Guid("47d6d6bc-a8f9-5621-ba7f-6ed33e9f34cc");

        public static readonly Guid TenantManager = new Guid("46ed1ddc-e162-5760-963e-b97e3ad9a224");
    }
}
