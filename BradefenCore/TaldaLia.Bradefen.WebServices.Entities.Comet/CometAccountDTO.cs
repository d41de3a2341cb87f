namespace TaldaLia.Bradefen.WebServices.Entities.Comet
{
    public class CometAccountDTO
    {
        public string AdminMailAddress { get; set; }

        public string CompanyName { get; set; }

        public int CustomerI3D { get; set; }

        public bool DefaultThemeSet { get; set; }

        public string Password { get; set; }

        public string RequestedDomain { get; set; }
    }
}
