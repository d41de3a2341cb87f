namespace TaldaLia.Bradefen.WebServices.Entities.DocuBoard.ImageDocumentation
{
    public class AssetManagementImageEditVersionOverviewDTO
    {
        public int I3D { get; set; }

        public string Name { get; set; }
    }
}
