namespace TaldaLia.Bradefen.WebServices.Entities.Administration.AppGroupCustomerAdministration
{
    public class AppGroupCustomerAssignmentDTO
    {
        public int AppGroupListI3D { get; set; }

        public int CustomerI3D { get; set; }

        public int I3D { get; set; }
    }
}
