namespace TaldaLia.Bradefen.WebServices.Entities.Administration.AppGroupCustomerAdministration
{
    public class AppGroupCustomerAssignmentFilter
    {
        public object AppGroupListI3Ds { get; set; }
    }
}
