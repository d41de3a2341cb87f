namespace TaldaLia.Bradefen.WebServices.Entities.Administration.AppGroupCustomerAdministration
{
    public class AppGroupCustomerListToAppGroupAssignmentFilter
    {
        public object AppGroupCustomerListI3Ds { get; set; }
    }
}
