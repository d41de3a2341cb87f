namespace TaldaLia.Bradefen.WebServices.Entities.PasswordManager
{
    public class PasswordManagerCustomerEmployeesRightsDTO
    {
        public int CustomerI3D { get; set; }

        public string CustomerName { get; set; }

        public int CustomerNumber { get; set; }

        public global::System.Collections.Generic.List<PasswordManagerEmployeeRightsDTO> EmployeesRights { get; set; }
    }
}
