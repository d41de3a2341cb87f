using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.PasswordManager
{
    public class SavePasswordManagerExternalApplicationsRequest
    {
        public int CategoryI3D { get; set; }

        public List<ExternalApplicationDTO> ExternalApplications { get; set; }
    }
}
