namespace TaldaLia.Bradefen.WebServices.Entities.DocuBoard.AntiVirus
{
    public class AssetManagementAntivirusPolicyScanDTO : BaseDTO
    {
        public string Directories { get; set; }

        public int I3D { get; set; }
    }
}
