/*
 * Maps a MonCheckType to the localized display name of that kind of monitoring check. Convert
 * checks the value's type, then looks the name up through one switch case per check type, most of
 * them from LocalizedStrings. No input makes Convert throw: wrong types and unlisted check types
 * each end in a fixed fallback. MonCheckTypeToUriConverter switches on the same enum, so a new
 * check type needs a case in both.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using Bradefen.Interfaces.RMMMonitoring;
using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Views.Monitoring.Converters
{
public class MonCheckTypeConverter : IValueConverter
{
	public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
	{
		// Null or non-type values get the fallback from beltetra.iid.Ba, while an unlisted check type
		// gets the unknown-check label.
		if (!(value is MonCheckType))
		{
			return global::beltetra.iid.Ba();
		}
		MonCheckType monCheckType = (MonCheckType)value;
		switch (monCheckType)
		{
		// Resource keys follow no single pattern: some are plain names such as AnwendungsCheck or
		// DiensteCheck, others carry the prefix of that check's edit view model or view, so each
		// key has to be looked up on its own when resources are renamed.
		case MonCheckType.Application:
			return LocalizedStrings.AnwendungsCheck;
		case MonCheckType.Eventlog:
			return LocalizedStrings.EventlogCheck;
		case MonCheckType.FileSize:
			return LocalizedStrings.MonFileSizeCheckEditViewModel_DateigrößenCheck;
		case MonCheckType.HardDrive:
			return LocalizedStrings.MonHardDriveCheckEditViewModel_FestplattenCheck;
		case MonCheckType.Http:
			return LocalizedStrings.MonHttpCheckEditViewModel_WebseitenCheck;
		case MonCheckType.LoginCheck:
			return LocalizedStrings.LoginCheck;
		case MonCheckType.Patches:
			return LocalizedStrings.PatchesCheck;
		case MonCheckType.Performance:
			return LocalizedStrings.MonPerformanceCheckEditViewModel_PerformanceCheck;
		case MonCheckType.Ping:
			return LocalizedStrings.MonPingCheckEditViewModel_PingCheck;
		case MonCheckType.ServiceState:
			return LocalizedStrings.DiensteCheck;
		case MonCheckType.Antivirus:
			return LocalizedStrings.MonAntivirusCheckEditViewModel_AntivirusCheck;
		case MonCheckType.Backup:
			return LocalizedStrings.MonBackupCheckEditViewModel_BackupCheck;
		case MonCheckType.HyperV:
			return LocalizedStrings.HyperVCheck;
		case MonCheckType.MSBackup:
			return LocalizedStrings.MonMsBackupCheckEditViewModel_MSBackupCheck;
		// Script, WindowsFirewall, RAID and Falconsecure take their names from beltetra.iid instead of
		// LocalizedStrings.
		case MonCheckType.Script:
			return global::beltetra.iid.Uq();
		case MonCheckType.SMARTData:
			return LocalizedStrings.SmartCheck;
		case MonCheckType.SNMP:
			return LocalizedStrings.SNMPCheck;
		case MonCheckType.SQL:
			return LocalizedStrings.MonSqlCheckEditView_SQLCheck;
		case MonCheckType.SSL:
			return LocalizedStrings.MonSslCheckEditViewModel_SSLCheck;
		case MonCheckType.VendorWarranty:
			return LocalizedStrings.MonVendorWarrantyCheckEditViewModel_GarantieCheck;
		case MonCheckType.EvteTo:
			return LocalizedStrings.MonEvteToCheckEditViewModel_EvteToCheck;
		case MonCheckType.WindowsFirewall:
			return global::beltetra.iid.UR();
		case MonCheckType.RAID:
			return global::beltetra.iid.Ur();
		// LastContact has a name here but no case in MonCheckTypeToUriConverter, where it falls to
		// that converter's default branch.
		case MonCheckType.LastContact:
			return LocalizedStrings.MonCheckTypeConverter_Convert_Letzter_Kontakt_Check;
		case MonCheckType.Falconsecure:
			return global::beltetra.iid.US();
		default:
			return LocalizedStrings.MonCheckTypeConverter_Convert_UnbekannterCheck;
		}
	}

	/// <summary>
	/// Since this throws, the converter serves only one-way bindings.
	/// </summary>
	public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
	{
		throw new NotImplementedException();
	}
}
}
