/*
 * Maps a MonCheckType to the icon resource shown next to a check, using one switch over the enum.
 * The bound value must be a MonCheckType, and values of other types or enum members without a case
 * get no icon. Results come straight from ResourceLinks without being turned into images, so the
 * binding target must accept whatever type those members have.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using Bradefen.Interfaces.RMMMonitoring;
using DocuBoard.WPF.Resources;
using RMM.Checks.Shared.Entities;

namespace DocuBoard.WPF.Views.Monitoring.Dashboards.Converter
{
    public class CheckTypeToImageConverter : IValueConverter
    {
        public  object Convert( object value, Type targetType, object parameter, CultureInfo culture )
        {
            MonCheckType checkType;

            // Testing the type before casting keeps a null value from throwing
            // NullReferenceException and a wrongly typed one from throwing InvalidCastException
            // during binding.
            if ( value is MonCheckType )
            {
                checkType = (MonCheckType) value;
            }
            else
            {
                return new ArgumentException();
            }

            switch ( checkType )
            {
                case MonCheckType.Application:
                    return ResourceLinks.MonApplicationIcon16;    
                                
                case MonCheckType.Antivirus:
                    return ResourceLinks.MonAntivirusIcon16;
                
                case MonCheckType.Backup:
                    return ResourceLinks.MonBackupIcon16;
                
                case MonCheckType.EventLog:
                    return ResourceLinks.MonEventlogIcon16;

                case MonCheckType.FileSize:
                    return ResourceLinks.MonFileSizeIcon16;

                case MonCheckType.HardDrive:
                    return ResourceLinks.MonHardDriveIcon16;

                case MonCheckType.Http:
                    return ResourceLinks.MonHttpIcon16;

                case MonCheckType.HyperV:
                    return ResourceLinks.MonHyperVIcon16;

                case MonCheckType.LoginFailed:
                    return ResourceLinks.MonLoginFailedIcon16;

                case MonCheckType.MsBackup:
                    return ResourceLinks.MonMSBackupIcon16;

                case MonCheckType.Patches:
                    return ResourceLinks.MonPatchesIcon16;

                case MonCheckType.Performance:
                    return ResourceLinks.MonPerformanceIcon16;

                case MonCheckType.Ping:
                    return ResourceLinks.MonPingIcon16;

                // Received reuses MonActivityFeedDevelopment, the same resource
                // ActivityFeedToImageConverter shows for Development, so replacing that resource
                // changes both icons.
                case MonCheckType.Received:
                    return ResourceLinks.MonActivityFeedDevelopment;

                case MonCheckType.Script:
                    return ResourceLinks.MonScriptIcon;

                case MonCheckType.Smart:
                    return ResourceLinks.MonSmartIcon16;

                case MonCheckType.Snmp:
                    return ResourceLinks.MonSnmpIcon16;

                case MonCheckType.Sql:
                    return ResourceLinks.MonSqlIcon16 ;

                case MonCheckType.Ssl:
                    return ResourceLinks.MonSslIcon16; 

                case MonCheckType.VendorWarranty:
                    return ResourceLinks.MonVendorWarrantyIcon16;

                // From Evteto onward the resource names do not follow the MonXxxIcon16 pattern, so
                // look them up by exact member name when replacing icons.
                case MonCheckType.Evteto:
                    return ResourceLinks.MonEvteToIcon16;
                case MonCheckType.NetworkScan:
                    return ResourceLinks.Netzwerkplaene;
                case MonCheckType.SecurePointGateway:
                    return ResourceLinks.SecurePoint;
                case MonCheckType.RaidController:
                    return ResourceLinks.RAID;
                case MonCheckType.ManageEngine:
                    return ResourceLinks.FalconSecureLogo;


                // A new MonCheckType member needs its own case above, otherwise it lands here and
                // gets no icon.
                default:
                    return new ArgumentException();
            }
        }

        public object ConvertBack( object value, Type targetType, object parameter, CultureInfo culture )
        {
            throw new NotImplementedException();
        }
    }
}
