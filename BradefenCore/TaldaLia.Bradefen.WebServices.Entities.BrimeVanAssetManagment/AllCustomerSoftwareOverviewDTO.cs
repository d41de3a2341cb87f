namespace TaldaLia.Bradefen.WebServices.Entities.BrimeVanAssetManagment
{
    public class AllCustomerSoftwareOverviewDTO
    {
    }
}
