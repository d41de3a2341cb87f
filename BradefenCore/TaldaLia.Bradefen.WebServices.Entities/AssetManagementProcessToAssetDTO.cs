namespace TaldaLia.Bradefen.WebServices.Entities
{
    public class AssetManagementProcessToAssetDTO
    {
        public long ObjectI3D { get; set; }

        public int ObjectKind { get; set; }
    }
}
