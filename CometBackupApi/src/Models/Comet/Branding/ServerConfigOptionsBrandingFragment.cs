namespace CometBackupApi.Models.Comet.Branding
{
    public class ServerConfigOptionsBrandingFragment
    {
        public BrandingOptions Branding { get; set; }
    }
}
