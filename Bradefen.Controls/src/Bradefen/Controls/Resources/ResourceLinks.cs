/*
 * Builds pack URIs that point to image files embedded as resources in the assembly containing this
 * class, plus one ready-made ImageSource. A chain of base URIs derives each folder from its
 * parent. The chain starts with the application pack URI carrying the assembly's own name and
 * Resources/, then adds Icons/, then the 16x16 and 32x32 subfolders, with Vectors/ beside Icons/.
 * Every property is computed on each read, so each access walks this chain again and returns a new
 * Uri; nothing is cached.
 */
using System;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace Bradefen.Controls.Resources
{
    public static class ResourceLinks
    {
        /// <summary>
        /// Die URL für die Resourcen.
        /// </summary>
        public static Uri ResourcesBaseUri => new Uri("pack://application:,,,/" + typeof(ResourceLinks).Assembly.GetName().Name + ";Component/Resources/");

        /// <summary>
        /// Liefert die URL für Icons, anhand der ResourcesBaseUri
        /// </summary>
        public static Uri IconBaseUri => new Uri(ResourcesBaseUri, "Icons/");

        /// <summary>
        /// Liefert die URL für 32x32 Icons, anhand der IconBaseUri
        /// </summary>
        public static Uri Icon32x32BaseUri => new Uri(IconBaseUri, "32x32/");

        /// <summary>
        /// Liefert die URL für 16x16 Icons, anhand der IconBaseUri
        /// </summary>
        public static Uri Icon16x16BaseUri => new Uri(IconBaseUri, "16x16/");

        /// <summary>
        /// Die URL für Vektorgrafiken
        /// </summary>
        public static Uri VectorBaseUri => new Uri(ResourcesBaseUri, "Vectors/");

        /// <summary>
        /// Every base folder ends in a slash because relative resolution keeps the base's last
        /// segment only when it ends in '/'. Without that slash, 16x16 would be replaced and this
        /// would point at .../Icons/DocumentMap_16x16.png instead of
        /// .../Icons/16x16/DocumentMap_16x16.png.
        /// </summary>
        public static Uri SmallDocumentMap => new Uri(Icon16x16BaseUri, "DocumentMap_16x16.png");
        public static Uri SmallWarn => new Uri(Icon16x16BaseUri, "Warn_16.png");

        #region Icons 32x32

        public static Uri Add => new Uri(Icon32x32BaseUri, "Add_32x32.png");
        public static Uri SmallAdd => new Uri(Icon32x32BaseUri, "Add_16x16.png");
        public static Uri OS => new Uri(Icon32x32BaseUri, "OperatingSystem_32x32.png");
        public static Uri Print => new Uri(Icon32x32BaseUri, "Print_32x32.png");
        public static Uri Project => new Uri(Icon32x32BaseUri, "Project_32x32.png");
        public static Uri ListBullets => new Uri(Icon32x32BaseUri, "ListBullets_32x32.png");
        public static Uri DocumentMap => new Uri(Icon32x32BaseUri, "DocumentMap_32x32.png");
        public static Uri QuestionMark => new Uri(Icon32x32BaseUri, "Question_32x32.png");
        public static Uri Home => new Uri(Icon32x32BaseUri, "Home_32x32.png");
        public static Uri Separator => new Uri(Icon32x32BaseUri, "Separator_32x32.png");
        public static Uri HighlightActiveElements => new Uri(Icon32x32BaseUri, "HighlightActiveElements_32x32.png");
        public static Uri AddNewDataSource => new Uri(Icon32x32BaseUri, "AddNewDataSource_32x32.png");
        public static Uri AlignHorizontalCenter => new Uri(Icon32x32BaseUri, "AlignHorizontalCenter_32x32.png");
        public static Uri DataBase => new Uri(Icon32x32BaseUri, "Database_32x32.png");
        public static Uri Report => new Uri(Icon32x32BaseUri, "Report_32x32.png");
        public static Uri PictureShapeOutlineColor => new Uri(Icon32x32BaseUri, "PictureShapeOutlineColor_32x32.png");
        public static Uri Edit => new Uri(Icon32x32BaseUri, "Edit_32x32.png");
        public static Uri SelectAll => new Uri(Icon32x32BaseUri, "SelectAll_32x32.png");
        public static Uri MoveUp => new Uri(Icon32x32BaseUri, "MoveUp_32x32.png");
        public static Uri MoveRight => new Uri(Icon32x32BaseUri, "MoveRight_32x32.png");
        public static Uri Spline => new Uri(Icon32x32BaseUri, "Spline_32x32.png");
        public static Uri StackedLine => new Uri(Icon32x32BaseUri, "StackedLine_32x32.png");
        public static Uri Stepline => new Uri(Icon32x32BaseUri, "Stepline_32x32.png");
        /// <summary>
        /// These file names carry no size suffix but still resolve into the 32x32 folder, so the
        /// files must exist there under exactly these names.
        /// </summary>
        public static Uri VPrinter => new Uri(Icon32x32BaseUri, "printer.png");
        public static Uri VSwitch => new Uri(Icon32x32BaseUri, "switch.png");
        public static Uri Warn => new Uri(Icon32x32BaseUri, "Warn_32.png");
        public static Uri Dalrotia => new Uri(Icon32x32BaseUri, "Dalrotia.png");
        public static Uri Pause => new Uri(Icon32x32BaseUri, "Pause_32x32.png");

        #endregion

        #region Vectors

        /// <summary>
        /// These entries resolve to .svg files under Resources/Vectors/. They return only the URI,
        /// and nothing in this class turns them into an ImageSource.
        /// </summary>
        public static Uri DataBaseVector => new Uri(VectorBaseUri, "Datenbank_32x32-01.svg");
        public static Uri PrinterVector => new Uri(VectorBaseUri, "Drucker_32x32.svg");
        public static Uri NetworkSegmentVector => new Uri(VectorBaseUri, "Netzwersegment_32x32-01.svg");
        public static Uri SwitchVector => new Uri(VectorBaseUri, "Switch_32x32-01.svg");
        public static Uri UnknownDeviceVector => new Uri(VectorBaseUri, "Unbekanntes-Gerät_32x32-01.svg");
        public static Uri WorkstationVector => new Uri(VectorBaseUri, "Workstation_32x32-01.svg");
        public static Uri FirewallVector => new Uri(VectorBaseUri, "Firewall_32x32.svg");
        public static Uri ServerVector => new Uri(VectorBaseUri, "Server_32x32.svg");

        #endregion

        /// <summary>
        /// Wraps the Pause URI in a new BitmapImage on every read, so repeated reads give distinct
        /// objects. It is the only member here that yields an ImageSource rather than a Uri.
        /// </summary>
        public static ImageSource PauseIcon => new BitmapImage(Pause);
    }
}
