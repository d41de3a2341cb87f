using Bradefen.Data.WebServices.Administration.Employees;
using System;

namespace Bradefen.Controls.Extensions
{
	/// <summary>
	/// Proviedes extension methods for <see cref="EmployeePreviewDTO"/>.
	/// </summary>
	public static class EmployeePreviewDTOExtensions
	{
		/// <summary>
		/// Get time stamp in the format 'time, XX:' where XX is <see cref="EmployeePreviewDTO.ShortSign"/>.
		/// </summary>
		/// <param name="self">Employee</param>
		/// <param name="time">(Optional) Time. If not specified <see cref="DateTime.Now"/> will be used</param>
		/// <returns>Time stamp in the format 'time, XX:'</returns>
		public static string GetTimeStamp(this EmployeePreviewDTO self, DateTime? time = null)
		{
			return GetTimeStamp(self.ShortSign, time);
		}

		/// <summary>
		/// Get time stamp in the format 'time, XX:' where XX is specified <paramref name="shortSign"/>.
		/// </summary>
		/// <param name="shortSign">Employee short sign</param>
		/// <param name="time">(Optional) Time. If not specified <see cref="DateTime.Now"/> will be used</param>
		/// <returns>Time stamp in the format 'time, XX:'</returns>
		public static string GetTimeStamp(this string shortSign, DateTime? time = null)
		{
			// The "g" format follows the current culture, so the stamp text differs between user
			// locales; a null sign yields "time, :".
			return (time ?? DateTime.Now).ToString("g") + ", " + shortSign + ":";
		}
	}
}
