namespace TaldaLia.Bradefen.WebServices.Entities.FalconSecure
{
    public class FalconApiSettingsDTO
    {
        public string FalconNestUrl { get; set; }

        public bool IsFalconManagementUiActive { get; set; }

        public string Token { get; set; }

        public string TokenSecret { get; set; }
    }
}
