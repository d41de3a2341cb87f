using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.PasswordManager
{
    public class PasswordManagerGuidelineDTO
    {
        public List<int> EmployeeI3Ds { get; set; }

        public PasswordManagerGuidelineRights GuidelineRights { get; set; }

        public int I3D { get; set; }

        public string Name { get; set; }
    }
}
