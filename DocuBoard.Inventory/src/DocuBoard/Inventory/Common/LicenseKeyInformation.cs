namespace DocuBoard.Inventory.Common
{
    /// <summary>
    /// A product key read from a machine: for Office, IdentifyingNumber is the product code of the
    /// installed product (the same value as the application's IdentifyingNumber).
    /// </summary>
    public class LicenseKeyInformation
    {
        public string IdentifyingNumber { get; set; }

        public string LicenseKey { get; set; }

        public string LicenseType { get; set; }
    }
}
