namespace TaldaLia.Bradefen.WebServices.Entities.License
{
    /// <summary>
    /// What the licences of a licence container are for.
    /// </summary>
    public enum AssetManagementLicenseContainerCategory
    {
        SoftwareLicense
    }
}
