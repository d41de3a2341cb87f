namespace TaldaLia.Bradefen.WebServices.Entities.DocuBoard.AntiVirus
{
    public class AssetManagementAntivirusPolicyScanDTO
    {
        public string Directories { get; set; }
    }
}
