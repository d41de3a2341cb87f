using Bradefen.Interfaces;

namespace TaldaLia.Bradefen.WebServices.Entities
{
    public class AssetManagementProcessToAssetDTO
    {
        public long ObjectI3D { get; set; }

        public BradefenObjectKindNumeric ObjectKind { get; set; }
    }
}
