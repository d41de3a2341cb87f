namespace TaldaLia.Bradefen.WebServices.Entities.Administration.AppGroupCustomerAdministration
{
    public class AppGroupCustomerListDTO
    {
        public int I3D { get; set; }

        public string Name { get; set; }
    }
}
