namespace TaldaLia.Bradefen.WebServices.Entities.Administration.AppGroupCustomerAdministration
{
    public class AppGroupCustomerListToAppGroupAssignmentDTO
    {
        public int AppGroupCustomerListI3D { get; set; }

        public int AppGroupI3D { get; set; }

        public int I3D { get; set; }

        public bool IsBlackList { get; set; }
    }
}
