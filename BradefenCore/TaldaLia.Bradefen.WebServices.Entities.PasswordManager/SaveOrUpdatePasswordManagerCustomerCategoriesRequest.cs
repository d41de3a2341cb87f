using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.PasswordManager
{
    public class SaveOrUpdatePasswordManagerCustomerCategoriesRequest
    {
        public List<int> CategoryI3Ds { get; set; }

        public int CustomerI3D { get; set; }
    }
}
