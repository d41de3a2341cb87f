/*
 * Maps a MonCheckType to an icon reference from ResourceLinks for a binding that shows the check
 * type as an image. The ResourceLinks value is returned as it is, whereas
 * MonCheckBundleAssignmentFilterGroupIconConverter wraps its URIs in a new BitmapImage. A value of
 * another type, or null, yields null.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using Bradefen.Interfaces.RMMMonitoring;
using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Views.Monitoring.Converters
{
public class MonCheckTypeToUriConverter : IValueConverter
{
	public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
	{
		if (!(value is MonCheckType))
		{
			return null;
		}
		MonCheckType monCheckType = (MonCheckType)value;
		switch (monCheckType)
		{
		// Cases run in the same order as in MonCheckTypeConverter, without LastContact; a check
		// type added there needs a matching case here to get an icon of its own.
		case MonCheckType.Application:
			return ResourceLinks.MonApplicationIcon16;
		case MonCheckType.Eventlog:
			return ResourceLinks.MonEventlogIcon16;
		case MonCheckType.FileSize:
			return ResourceLinks.MonFileSizeIcon16;
		case MonCheckType.HardDrive:
			return ResourceLinks.MonHardDriveIcon16;
		case MonCheckType.Http:
			return ResourceLinks.MonHttpIcon16;
		case MonCheckType.LoginCheck:
			return ResourceLinks.MonLoginFailedIcon16;
		case MonCheckType.Patches:
			return ResourceLinks.MonPatchesIcon16;
		case MonCheckType.Performance:
			return ResourceLinks.MonPerformanceIcon16;
		case MonCheckType.Ping:
			return ResourceLinks.MonPingIcon16;
		// ServiceState uses the MonActivityFeedDevelopment resource, and Script, WindowsFirewall,
		// RAID and Falconsecure use entries outside the Mon…Icon16 naming, so these keys cannot be
		// derived from the check type name.
		case MonCheckType.ServiceState:
			return ResourceLinks.MonActivityFeedDevelopment;
		case MonCheckType.Antivirus:
			return ResourceLinks.MonAntivirusIcon16;
		case MonCheckType.Backup:
			return ResourceLinks.MonBackupIcon16;
		case MonCheckType.HyperV:
			return ResourceLinks.MonHyperVIcon16;
		case MonCheckType.MSBackup:
			return ResourceLinks.MonMSBackupIcon16;
		case MonCheckType.Script:
			return ResourceLinks.MonScriptIcon;
		case MonCheckType.SMARTData:
			return ResourceLinks.MonSmartIcon16;
		case MonCheckType.SNMP:
			return ResourceLinks.MonSnmpIcon16;
		case MonCheckType.SQL:
			return ResourceLinks.MonSqlIcon16;
		case MonCheckType.SSL:
			return ResourceLinks.MonSslIcon16;
		case MonCheckType.VendorWarranty:
			return ResourceLinks.MonVendorWarrantyIcon16;
		case MonCheckType.EvteTo:
			return ResourceLinks.MonEvteToIcon16;
		case MonCheckType.WindowsFirewall:
			return ResourceLinks.WindowsFirewall;
		case MonCheckType.RAID:
			return ResourceLinks.RAID;
		case MonCheckType.Falconsecure:
			return ResourceLinks.FalconSecureLogo;
		default:
			return LocalizedStrings.MonCheckTypeConverter_Convert_UnbekannterCheck;
		}
	}

	public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
	{
		throw new NotImplementedException();
	}
}
}
