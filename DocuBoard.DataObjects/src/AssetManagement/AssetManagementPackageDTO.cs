namespace DocuBoard.DataObjects.AssetManagement
{
    public class AssetManagementPackageDTO
    {
    }
}
