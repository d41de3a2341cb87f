namespace TaldaLia.Bradefen.WebServices.Entities.PasswordManager.Guideline
{
    public class HotlineCustomItemFilter
    {
        public int? CustomerI3D { get; set; }

        public bool IsActive { get; set; }
    }
}
