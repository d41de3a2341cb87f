using System.Linq;
using System.Management;

namespace DocuBoard.Inventory.Common.TPMModule
{
    /// <summary>
    /// Reads the Trusted Platform Module of this machine from WMI (Win32_Tpm in
    /// root\CIMV2\Security\MicrosoftTpm). Reading it needs administrator rights.
    /// </summary>
    public class TPMModuleHelper
    {
        private const string TpmNamespace = @"root\CIMV2\Security\MicrosoftTpm";

        /// <summary>
        /// True when Windows reports a TPM (the WMI class has an instance).
        /// </summary>
        public bool HasTmp()
        {
            return ReadSpecVersion(out _);
        }

        /// <summary>
        /// The TPM specification version, the first entry of SpecVersion (for example "2.0" from
        /// "2.0, 0, 1.59"); null without a TPM.
        /// </summary>
        public string GetTpmVersion()
        {
            return ReadSpecVersion(out string specVersion)
                ? specVersion?.Split(',').Select(part => part.Trim()).FirstOrDefault()
                : null;
        }

        private static bool ReadSpecVersion(out string specVersion)
        {
            specVersion = null;
            using (var searcher = new ManagementObjectSearcher(TpmNamespace, "SELECT SpecVersion FROM Win32_Tpm"))
            using (ManagementObjectCollection results = searcher.Get())
            {
                foreach (ManagementBaseObject tpm in results)
                {
                    using (tpm)
                    {
                        specVersion = tpm.TryGetValue<string>("SpecVersion");
                    }
                    return true;
                }
            }
            return false;
        }
    }
}
