/*
 * Maps a MonActivityKind from a WPF binding to an icon resource from ResourceLinks, so each
 * activity-feed entry shows an icon for its kind. Convert reads the single bound value, picks the
 * resource in one switch and returns it as is, with no state kept between calls.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.ActivityFeed;
using TaldaLia.Bradefen.WebServices.Entities.RMMSupRemo.Sessions;
using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Views.Monitoring.Dashboards.Converter
{
    public class ActivityFeedToImageConverter : IValueConverter
    {
        public  object Convert( object value, Type targetType, object parameter, CultureInfo culture )
        {
            MonActivityKind kind;           

            // The type test guards the unboxing cast below, so a null or differently typed value
            // takes the else branch instead of throwing during binding.
            if ( value is MonActivityKind )
            {
                kind = (MonActivityKind) value;
            }
            else
            {
                return new ArgumentException();
            }

            // The return type is object, so the binding gets whatever type each ResourceLinks
            // member has; nothing is wrapped in a BitmapImage here, unlike AgentStatusConverter.
            switch ( kind )
            {
                case MonActivityKind.Checklist:
                    return ResourceLinks.MonActivityFeedChecklist;
                case MonActivityKind.Development:
                    return ResourceLinks.MonActivityFeedDevelopment;
                case MonActivityKind.Direct:
                    return ResourceLinks.DirectNowIcon16X16;
                case MonActivityKind.Inventory:
                    return ResourceLinks.MonActivityFeedInventory;
                case MonActivityKind.Monitoring:
                    return ResourceLinks.MonActivityFeedMonitoring;
                case MonActivityKind.Patchmanagement:
                    return ResourceLinks.MonActivityFeedPatchmanagement;
                case MonActivityKind.Security:
                    return ResourceLinks.MonActivityFeedSecurity;
                case MonActivityKind.Supremo:
                    return ResourceLinks.SupRemoLogoImage;
                case MonActivityKind.Modify:
                    return ResourceLinks.MonEdit32;
                case MonActivityKind.Add:
                    return ResourceLinks.Add;
                case MonActivityKind.Remove:
                    return ResourceLinks.MonDelete32;
                case MonActivityKind.BundleModified:
                    return ResourceLinks.Edit;
                case MonActivityKind.BundleAdded:
                    return ResourceLinks.Settings;
                case MonActivityKind.BundleRemoved:
                    return ResourceLinks.MonWindowsServiceIcon16;
                // Any enum value without a case, including an undefined integer cast to
                // MonActivityKind, reaches this branch.
                default:
                    return new ArgumentException();
            }
        }

        /// <summary>
        /// Only forward conversion is provided; a binding that writes back would hit this throw.
        /// </summary>
        public object ConvertBack( object value, Type targetType, object parameter, CultureInfo culture )
        {
            throw new NotImplementedException();
        }
    }
}
