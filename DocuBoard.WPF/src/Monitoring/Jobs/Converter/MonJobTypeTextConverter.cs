/*
 * Turns a job type value into its localized display name for one-way WPF bindings. It returns a
 * fixed text for null and throws on any other type or on an unlisted job type.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using Bradefen.Interfaces.RMMMonitoring.Jobs;
using DocuBoard.WPF.Resources;


namespace DocuBoard.WPF.Views.Monitoring.Jobs.Converter
{

	public class MonJobTypeTextConverter : IValueConverter
{
	public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
	{
		// A null value returns a fixed text instead of throwing, unlike MonJobTypeImageConverter,
		// which throws on null.
		if (value == null) return beltetra.iid.Ba();

		MonJobType jobType;
		// A non-null value of any type other than MonJobType throws InvalidArgumentException
		// instead of yielding a fallback text.
		if(value is MonJobType t)
			jobType = t;
		else
			throw new Microsoft.SqlServer.Management.Common.InvalidArgumentException();

		// The cases here should cover the same job types as MonJobTypeImageConverter; an unlisted
		// type throws NotSupportedException.
		switch (jobType)
		{
			// The culture argument is not used; each text comes from the static LocalizedStrings
			// properties.
			case MonJobType.CMDCommand:
				return LocalizedStrings.CMD_Befehl;
			case MonJobType.ExecutePowershell:
				return LocalizedStrings.Powershell_Skript;
			case MonJobType.WindowsUpdateRebootShutdown:
				return LocalizedStrings.MonJobTypeTextConverter_Convert_Neustarten_Herunterfahren;
			case MonJobType.WindowsServiceRestart:
				return LocalizedStrings.MonWinServiceCheckEditView_DienstENeustarten;
			case MonJobType.SupRemoProcess:
				return LocalizedStrings.MonJobTypeTextConverter_Convert_SupRemo_installieren_prüfen;
			case MonJobType.WakeOnLanMagicPackage:
				return LocalizedStrings.MonJobTypeTextConverter_Convert_WakeOnLan_Paket_senden;
			case MonJobType.RemoveSoftware:
				return LocalizedStrings.VariableWizardConfiguration_SetUninstallPages_SoftwareDeinstallieren;
			default:
				throw new NotSupportedException();
		}
	}

	/// <summary>
	/// Text is never mapped back to a job type, so a binding that writes back throws here.
	/// </summary>
	public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
	{
		throw new NotSupportedException();
	}
}}
