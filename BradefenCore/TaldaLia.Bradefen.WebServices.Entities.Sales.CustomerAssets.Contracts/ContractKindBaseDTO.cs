namespace TaldaLia.Bradefen.WebServices.Entities.Sales.CustomerAssets.Contracts
{
    public class ContractKindBaseDTO
    {
    }
}
