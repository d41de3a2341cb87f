/*
 * Maps a MonJobType to a new BitmapImage built from a ResourceLinks URI, as a one-way value
 * converter.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media.Imaging;
using Bradefen.Interfaces.RMMMonitoring.Jobs;
using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Views.Monitoring.Jobs.Converter
{
	public class MonJobTypeImageConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			MonJobType jobType;
			// Any value that is not a MonJobType, null included, throws instead of returning a
			// fallback image.
			if(value is MonJobType t)
				jobType = t;
			else
				throw new Microsoft.SqlServer.Management.Common.InvalidArgumentException();
			
			switch (jobType)
			{
				// PowerShell and CMD jobs share one icon; a job type not listed here throws
				// NotSupportedException.
				case MonJobType.ExecutePowershell:
				case MonJobType.CMDCommand:
					// Each call creates a new BitmapImage, so no image instance is shared between
					// bindings.
					return new BitmapImage(ResourceLinks.MonPowerShellIcon32);
				case MonJobType.WindowsUpdateRebootShutdown:
					return new BitmapImage(ResourceLinks.MonRestart16);
				case MonJobType.WindowsServiceRestart:
					return new BitmapImage(ResourceLinks.MonWindowsServiceIcon32);
				case MonJobType.SupRemoProcess:
					return new BitmapImage(ResourceLinks.SupRemoLogoImage);
				case MonJobType.WakeOnLanMagicPackage:
					return new BitmapImage(ResourceLinks.NetworkAdapter);
				case MonJobType.RemoveSoftware:
					return new BitmapImage(ResourceLinks.RemoveSoftware);
				default:
					throw new NotSupportedException();
			}
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			throw new NotSupportedException();
		}
	}
}
