/*
 * Holds the CPU or memory thresholds of a SecurePoint check as percentages for editing, while the
 * shared entity stores fractions. The constructor multiplies by 100, and ToRmmEntity divides by
 * 100 and rounds to two decimals.
 */
using System;
using Caliburn.Micro;
using RMM.Checks.Shared.Entities.SecurePointCheck;

namespace DocuBoard.WPF.Views.Monitoring.Checks.Entities.Systems
{
	public class MonSecurePointPerformanceConfiguration : PropertyChangedBase
	{
		private double _errorPercent;
		private double _warningPercent;

		public MonSecurePointPerformanceConfiguration()
		{
			WarningPercent = 80;
			ErrorPercent = 90;
		}

		/// <summary>
		/// config must not be null, because both fields are read without a check.
		/// </summary>
		public MonSecurePointPerformanceConfiguration(SecurePointPerformanceConfiguration config)
		{
			WarningPercent = config.WarningPercent * 100;
			ErrorPercent = config.ErrorPercent * 100;
		}

		public double WarningPercent
		{
			get => _warningPercent;
			set
			{
				Set(ref _warningPercent, value);
			}
		}

		public double ErrorPercent
		{
			get => _errorPercent;
			set
			{
				Set(ref _errorPercent, value);
			}
		}

		/// <summary>
		/// Rounding keeps only whole percentages. For example, 87.25 becomes 0.8725, rounds to 0.87
		/// and loads back as 87.
		/// </summary>
		public SecurePointPerformanceConfiguration ToRmmEntity()
		{
			return new SecurePointPerformanceConfiguration()
			{
				WarningPercent = Math.Round(WarningPercent / 100, 2),
				ErrorPercent = Math.Round(ErrorPercent / 100, 2)
			};
		}
	}
}
