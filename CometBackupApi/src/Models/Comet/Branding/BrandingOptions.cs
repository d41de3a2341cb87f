namespace CometBackupApi.Models.Comet.Branding
{
    /// <summary>
    /// How the backup client is branded; colors are HTML colors, images resource names or paths.
    /// </summary>
    public class BrandingOptions
    {
        public string BrandName { get; set; }

        public string ProductName { get; set; }

        public string CompanyName { get; set; }

        public string HelpURL { get; set; }

        public bool HelpIsPopup { get; set; }

        public string TopColor { get; set; }

        public string TileBackgroundColor { get; set; }

        public string Favicon { get; set; }

        public string LogoImage { get; set; }

        public string PathHeaderImage { get; set; }

        public string PathAppIconImage { get; set; }

        public string PathIcoFile { get; set; }

        public string PathIcnsFile { get; set; }

        public string PathMenuBarIcnsFile { get; set; }

        public string PathTilePng { get; set; }
    }
}
