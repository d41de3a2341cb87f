namespace TaldaLia.Bradefen.WebServices.Entities.Sales
{
    public enum AssetManagementOperatingSystemType
    {
        Windows7,
        Windows10
    }
}
