/*
 * Holds the warning and error thresholds of a performance check as bindable floats. It copies them
 * from the shared PerformanceCheckConfiguration in the constructor and back into a new one in
 * ToRmmEntity.
 */
using Caliburn.Micro;
using RMM.Checks.Shared.Entities.PerformanceCheck;

namespace DocuBoard.WPF.Views.Monitoring.Checks.Entities.Systems
{
	public class MonPerformanceCheckConfiguration : PropertyChangedBase
	{
		private float _errorPercent;
		private float _warningPercent;

		public MonPerformanceCheckConfiguration()
		{
			// The defaults keep the warning threshold below the error threshold, 0.8 against 0.9.
			WarningPercent = 0.8f;
			ErrorPercent = 0.9f;
		}

		public MonPerformanceCheckConfiguration(PerformanceCheckConfiguration config)
		{
			// This constructor does not chain to the parameterless one. A null config therefore
			// leaves both thresholds at 0, not at 0.8 and 0.9.
			if(config == null)
			{
				return;
			}

			WarningPercent = config.WarningPercent;
			ErrorPercent = config.ErrorPercent;
		}

		public float WarningPercent
		{
			get => _warningPercent;
			set
			{
				Set(ref _warningPercent, value);
			}
		}

		public float ErrorPercent
		{
			get => _errorPercent;
			set
			{
				Set(ref _errorPercent, value);
			}
		}

		public PerformanceCheckConfiguration ToRmmEntity()
		{
			return new PerformanceCheckConfiguration()
			{
				WarningPercent = WarningPercent,
				ErrorPercent = ErrorPercent
			};
		}
	}
}
