namespace DocuBoard.Contracts.Antivirus.Bitdefender
{
    /// <summary>
    /// Available Bitdefender license packages
    /// </summary>
    public enum BitdefenderLicensePackageType
    {
        /// <summary>
        /// Explicit values fix each package to a stable number.
        /// </summary>
        Security_S = 0,
        /// <summary>
        /// Changing a value would alter any number already stored or sent.
        /// </summary>
        Security_M = 1,
        /// <summary>
        /// The numbers run upward with the package letter, from S at zero.
        /// </summary>
        Security_L = 2,
        /// <summary>
        /// XL is the largest package and has the highest value, three.
        /// </summary>
        Security_XL = 3
    }
}
