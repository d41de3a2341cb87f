using System;

namespace DocuBoard.DataObjects.Entities.Dalrotia
{
    /// <summary>
    /// The portal's answer to activating a product by key, field by field.
    /// </summary>
    public class ActivateDalrotiaByKeyResponse
    {
        public string Status { get; set; }

        public int Runtime { get; set; }

        public int Users { get; set; }

        public int ProductId { get; set; }

        public string ProductName { get; set; }

        public int ActivatedUsers { get; set; }

        public string LicenseKey { get; set; }

        public string Message { get; set; }

        public int Code { get; set; }

        public DateTime ExpireDate { get; set; }

        /// <summary>
        /// Anything but an explicit success status counts as an error, so a missing or unknown
        /// status never activates anything.
        /// </summary>
        public bool IsError => !string.Equals(Status, "success", StringComparison.OrdinalIgnoreCase);
    }
}
