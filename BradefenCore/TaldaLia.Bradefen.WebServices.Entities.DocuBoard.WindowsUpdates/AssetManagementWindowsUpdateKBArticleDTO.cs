namespace TaldaLia.Bradefen.WebServices.Entities.DocuBoard.WindowsUpdates
{
    public class AssetManagementWindowsUpdateKBArticleDTO
    {
        public string KBArticleGUID { get; set; }
    }
}
