using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.PasswordManager
{
    public class GetPasswordManagerCustomersEmployeesRightsRequest
    {
        public List<int> CustomerI3Ds { get; set; }

        public List<int> EmployeeI3Ds { get; set; }
    }
}
