/*
 * Maps enum values to strings. A module state gets its description through a shared helper. Each
 * scan type gets a fixed file name with the .avp extension and a German display label. Both
 * scan-type switches throw ArgumentOutOfRangeException for any value they do not list, so a new
 * scan type needs a case in each.
 */
using Bradefen.Core.Utils;
using Bradefen.Controls.NetworkMap.Common.Dalrotia;
using System;
using Bradefen.Interfaces.Dalrotia;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace Bradefen.Controls.Extensions
{
    public static class EnumExtensions
    {
        /// <summary>
        /// Delegates to the GetEnumDescription extension from the imported utility namespaces.
        /// </summary>
        public static string GetDescription(this AssetManagementDalrotiaModuleState self)
        {
            return self.GetEnumDescription();
        }

        /// <summary>
        /// The eight listed scan types each map to exactly one fixed file name; there is no
        /// fallback name.
        /// </summary>
        public static string GetProcessName(this DalrotiaScanType self)
        {
            switch (self)
            {
                case DalrotiaScanType.Complete:
                    return "sysscan.avp";
                case DalrotiaScanType.LocalHardDiscs:
                    return "alldiscs.avp";
                case DalrotiaScanType.LocalDrives:
                    return "alldrives.avp";
                case DalrotiaScanType.Documents:
                    return "mydocs.avp";
                case DalrotiaScanType.RunningProcceses:
                    return "process.avp";
                case DalrotiaScanType.RemoveableDrives:
                    return "rmdiscs.avp";
                case DalrotiaScanType.WindowSystemDirectory:
                    return "sysdir.avp";
                case DalrotiaScanType.Rootkit:
                    return "rootkit.avp";
                default:
                    // Reached by unlisted members or by integers cast to the enum that match no
                    // case.
                    throw new ArgumentOutOfRangeException(nameof(self), self, null);
            }
        }

        /// <summary>
        /// Returns the German label shown to users for the same eight scan types as GetProcessName,
        /// so the two switches must stay in step.
        /// </summary>
        public static string GetUserFriendlyString(this DalrotiaScanType self)
        {
            switch (self)
            {
                case DalrotiaScanType.Complete:
                    return "Komplett";
                case DalrotiaScanType.LocalHardDiscs:
                    return "Festplatten";
                case DalrotiaScanType.LocalDrives:
                    return "Laufwerke";
                case DalrotiaScanType.Documents:
                    return "Dokumente";
                case DalrotiaScanType.RunningProcceses:
                    return "Laufende Prozesse";
                case DalrotiaScanType.RemoveableDrives:
                    return "Auswerfbare Laufwerke";
                case DalrotiaScanType.WindowSystemDirectory:
                    return "Windows-System-Ordner";
                case DalrotiaScanType.Rootkit:
                    return "Rootkit";
                default:
                    // Unknown values throw here as well, rather than returning an empty label.
                    throw new ArgumentOutOfRangeException(nameof(self), self, null);
            }
        }
    }
}
