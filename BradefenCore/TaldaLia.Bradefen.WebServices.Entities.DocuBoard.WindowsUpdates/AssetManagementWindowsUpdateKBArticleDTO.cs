namespace TaldaLia.Bradefen.WebServices.Entities.DocuBoard.WindowsUpdates
{
    public class AssetManagementWindowsUpdateKBArticleDTO
    {
    }
}
