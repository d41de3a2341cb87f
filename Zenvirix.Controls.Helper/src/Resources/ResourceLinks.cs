using System;

namespace Zenvirix.Controls.Resources
{
    /// <summary>
    /// Builds pack URIs for the images compiled into this assembly. Every property creates a new
    /// Uri on each access. The base URIs end with a slash, so a file name is appended to them.
    /// </summary>
    public static class ResourceLinks
    {
        /// <summary>
        /// Die URL für die Resourcen.
        /// </summary>
        public static Uri ResourcesBaseUri => new Uri("pack://application:,,,/" + typeof(ResourceLinks).Assembly.GetName().Name + ";Component/Resources/");

        /// <summary>
        /// Liefert die URL für 32x32 Icons, anhand der ResourcesBaseUri
        /// </summary>
        public static Uri Icon32x32BaseUri => new Uri(ResourcesBaseUri, "Icons/32x32/");

        #region Icons 32x32

        public static Uri Cpu => new Uri(Icon32x32BaseUri, "Cpu_32x32.png");
        public static Uri Hardware => new Uri(Icon32x32BaseUri, "Hardware_32x32.png");
        public static Uri Hdd => new Uri(Icon32x32BaseUri, "Hdd_32x32.png");
        public static Uri Linux => new Uri(Icon32x32BaseUri, "Linux_32x32.png");
        public static Uri Mac => new Uri(Icon32x32BaseUri, "Mac_32x32.png");
        public static Uri Mainboard => new Uri(Icon32x32BaseUri, "Mainboard_32x32.png");
        public static Uri NetzwerkGesamt => new Uri(Icon32x32BaseUri, "NetzwerkGesamt_32x32.png");
        public static Uri Note => new Uri(Icon32x32BaseUri, "Note_32x32.png");
        public static Uri Ram => new Uri(Icon32x32BaseUri, "Ram_32x32.png");
        public static Uri SupRemoLogo => new Uri(Icon32x32BaseUri, "SupRemoLogo_32x32.png");
        public static Uri Windows => new Uri(Icon32x32BaseUri, "Windows_32x32.png");
        public static Uri Workstation => new Uri(Icon32x32BaseUri, "Workstation_32x32.png");
        public static Uri ZenviRix => new Uri(Icon32x32BaseUri, "ZenviRix_32x32.png");

        #endregion Icons 32x32
    }
}
