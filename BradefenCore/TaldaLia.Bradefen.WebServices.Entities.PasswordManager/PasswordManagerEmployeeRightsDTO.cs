namespace TaldaLia.Bradefen.WebServices.Entities.PasswordManager
{
    public class PasswordManagerEmployeeRightsDTO
    {
        public int EmployeeI3D { get; set; }

        public PasswordManagerGuidelineRights GuidelineRights { get; set; }
    }
}
