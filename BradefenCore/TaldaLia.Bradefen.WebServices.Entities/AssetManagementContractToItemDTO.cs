using Bradefen.Interfaces;

namespace TaldaLia.Bradefen.WebServices.Entities
{
    public class AssetManagementContractToItemDTO
    {
        public int ContractI3D { get; set; }

        public int ObjectI3D { get; set; }

        public BradefenObjectKindNumeric ObjectKind { get; set; }
    }
}
