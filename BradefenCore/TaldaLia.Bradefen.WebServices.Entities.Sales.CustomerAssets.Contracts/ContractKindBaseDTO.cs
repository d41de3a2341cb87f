namespace TaldaLia.Bradefen.WebServices.Entities.Sales.CustomerAssets.Contracts
{
    public class ContractKindBaseDTO
    {
        public int I3D { get; set; }

        public string Name { get; set; }

        public int State { get; set; }
    }
}
