/*
 * Static helpers that turn raw check strings into flags or threshold kinds by comparing them with
 * CommonIdentifiers values.
 */
namespace DocuBoard.WPF.Views.Monitoring.Checks.ThirdPartyCheckInput.XmlObjectConversion.Helper
{
    public static class DscHelper
    {
        /// <summary>
        /// Returns false only for a non-null value equal to NoAvProduct; null and every other value
        /// give true.
        /// </summary>
        public static bool GetAVConfigurationString(string avProduct)
        {
            if (avProduct != null &&
                avProduct.Equals(CommonIdentifiers.NoAvProduct))
            {
                return false;
            }

            return true;
        }

        public static bool GetPhysDiskCheckActiveStatus(string status)
        {
            // There is no null check here, so a null status throws instead of returning false.
            if (status.Equals(CommonIdentifiers.ActiveStatus))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Checks unit against MB, GB, TB and PB in turn and returns the matching threshold kind.
        /// </summary>
        public static string GetFileSizeCheeckThresholdKind(string unit)
        {
            if (unit == CommonIdentifiers.MB)
            {
                return CommonIdentifiers.MBThresholdKind;
            }

            if (unit == CommonIdentifiers.GB)
            {
                return CommonIdentifiers.GBThresholdKind;
            }

            if (unit == CommonIdentifiers.TB)
            {
                return CommonIdentifiers.TBThresholdKind;
            }

            if (unit == CommonIdentifiers.PB)
            {
                return CommonIdentifiers.PBThresholdKind;
            }

            // An unmatched unit yields null, which callers must handle.
            return null;
        }
    }
}
