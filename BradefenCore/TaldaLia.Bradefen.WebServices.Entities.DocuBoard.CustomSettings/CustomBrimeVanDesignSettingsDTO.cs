namespace TaldaLia.Bradefen.WebServices.Entities.DocuBoard.CustomSettings
{
    public class CustomBrimeVanDesignSettingsDTO
    {
        public byte[] CustomCompanyLogo { get; set; }

        public bool UseCustomCompanyLogo { get; set; }
    }
}
