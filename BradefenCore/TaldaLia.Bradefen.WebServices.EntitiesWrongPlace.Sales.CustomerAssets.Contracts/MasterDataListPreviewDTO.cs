namespace TaldaLia.Bradefen.WebServices.EntitiesWrongPlace.Sales.CustomerAssets.Contracts
{
    public class MasterDataListPreviewDTO
    {
        public int? ContractI3D { get; set; }

        public int I3D { get; set; }
    }
}
