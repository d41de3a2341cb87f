namespace TaldaLia.Bradefen.WebServices.Entities.Administration.AppGroupCustomerAdministration
{
    public class AppGroupCustomerListFilter
    {
        public object I3Ds { get; set; }
    }
}
