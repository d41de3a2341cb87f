namespace TaldaLia.Bradefen.WebServices.Entities.DocuBoard.AntiVirus
{
    public class AssetManagementAntivirusPolicyScanDTO : BaseDTO
    {
        public string Directories { get; set; }

    }
}
