namespace DocuBoard.BL.GarteRex
{
    /// <summary>
    /// The ids the portal licence web service knows this product by. The product's own id is not in the
    /// repository: it stays empty, so the portal service grants nothing.
    /// </summary>
    internal static class LicensingManager
    {
        public static string GetPortalWebserviceApplicationId() => string.Empty;
    }
}
