using System;
using System.Threading.Tasks;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using RMM.Checks.Shared.Entities;
using Caliburn.Micro;
using DocuBoard.WPF.Resources;
using RMM.Checks.Shared.Entities.HardDriveCheck;
using Bradefen.Interfaces.RMMMonitoring;
using Zenvirix.MVVM.Util.Util.Extensions;
using DocuBoard.WPF.Views.Monitoring.Dashboards.DeviceResultsDetailsWindow.DeviceCheckOutputDetails;
using DocuBoard.WPF.Views.Monitoring.Dashboards.DeviceResultsDetailsWindow.DeviceCheckOutputDetails.HardDriveCheck;

namespace DocuBoard.WPF.Views.Monitoring.Dashboards.DeviceResultsDetailsWindow.DeviceCheckOutputDetails.HardDriveCheck
{
	/// <summary>
	///     Provides data for the <see cref="HardDriveCheckOutputResultDetailsView" /> class
	/// </summary>
	public class HardDriveCheckOutputResultDetailsViewModel : Screen, ICheckOutputResultViewModel
	{
		private HardDriveCheckOutput _checkOutput;
		private HardDriveCheckInput _checkInput;
		private HardDriveSelfHealingOutput _selfHealingOutput;
		private HardDriveSelfHealingInput _selfHealingInput;
		private HardDriveSelfHealingOutput _checkAfterSelfHealingOutput;
		private MonCheckResult _checkAfterSelfHealingResult;
		private string _name;
		private DateTime _executedAt;
		private MonCheckResult _checkResult;
		private ImageSource _resultImage;
		private BindableCollection<PieChartModel> _pieChartsModel;
		private bool _hasSelfHealingInput;
		private bool _hasSelfHealingOutput;

		/// <summary>
		///     Initializes the view model
		/// </summary>
		public HardDriveCheckOutputResultDetailsViewModel()
		{
			PieChartsModel = new BindableCollection<PieChartModel>();
			DisplayName = LocalizedStrings.HardDriveCheckOutputResultDetailsViewModel_HardDriveCheckOutputResultDetailsViewModel_FetsplattencheckDetails;
		}

		/// <summary>
		///     Gets or sets the check output
		/// </summary>
		public HardDriveCheckOutput CheckOutput
		{
			get => _checkOutput;
			set => Set( ref _checkOutput, value );
		}

		/// <summary>
		///     Gets or sets the self healing input
		/// </summary>
		public HardDriveSelfHealingInput SelfHealingInput
		{
			get => _selfHealingInput;
			set => Set( ref _selfHealingInput, value );
		}

		/// <summary>
		///     Gets or sets the self healing output
		/// </summary>
		public HardDriveSelfHealingOutput SelfHealingOutput
		{
			get => _selfHealingOutput;
			set => Set( ref _selfHealingOutput, value );
		}

		/// <summary>
		///     Contains input that were used during the check
		/// </summary>
		public HardDriveCheckInput CheckInput
		{
			get => _checkInput;
			set => Set( ref _checkInput, value );
		}

		/// <summary>
		///     Gets or sets the check state
		/// </summary>
		public MonCheckResult CheckResult
		{
			get => _checkResult;
			set => Set( ref _checkResult, value );
		}

		/// <summary>
		///     Gets or sets the execution time
		/// </summary>
		public DateTime ExecutedAt
		{
			get => _executedAt;
			set => Set( ref _executedAt, value );
		}

		/// <summary>
		///     Name of the check
		/// </summary>
		public string Name
		{
			get => _name;
			set => Set( ref _name, value );
		}

		/// <summary>
		///     Image representing the check result
		/// </summary>
		public ImageSource ResultImage
		{
			get => _resultImage;
			set
			{
				// Frozen images are read-only and can be used across threads; an image that cannot
				// be frozen is stored as it is.
				_resultImage = value;
				if ( _resultImage?.CanFreeze == true )
				{
					_resultImage?.Freeze();
				}

				// Trigger the PropertyChanged event, since we don't use the normal Set( ) method; this is a workaround because
				// the binding is not updated with via the normal Set( ) as the setter will never be called due to an underlying DependencyProperty-issue
				NotifyOfPropertyChange( () => ResultImage );
			}
		}

		/// <summary>
		///     Represents the result of the check as much easier to read diagram showing the used and free space for each drive
		///     that was checked
		/// </summary>
		public BindableCollection<PieChartModel> PieChartsModel
		{
			get => _pieChartsModel;
			set => Set( ref _pieChartsModel, value );
		}

		/// <summary>
		///     Indicates if this check online has a self healing output
		/// </summary>
		public bool HasSelfHealingOutput
		{
			get => _hasSelfHealingOutput;
			set => Set( ref _hasSelfHealingOutput, value );
		}

		/// <summary>
		///     Indicates if this check online has a self healing input
		/// </summary>
		public bool HasSelfHealingInput
		{
			get => _hasSelfHealingInput;
			set => Set( ref _hasSelfHealingInput, value );
		}

		/// <summary>
		///     Gets or sets the check after self healing result
		/// </summary>
		public MonCheckResult CheckAfterSelfHealingResult
		{
			get => _checkAfterSelfHealingResult;
			set => Set( ref _checkAfterSelfHealingResult, value );
		}

		/// <summary>
		///     Gets or sets the check after self healing output
		/// </summary>
		public HardDriveSelfHealingOutput CheckAfterSelfHealingOutput
		{
			get => _checkAfterSelfHealingOutput;
			set => Set( ref _checkAfterSelfHealingOutput, value );
		}

		/// <inheritdoc />
		public Task Initialize( BaseCheckOutput checkOutput,
			                    DateTime            executedAt,
			                    MonCheckResult      checkResult,
			                    string              name, 
								object?             checkInput,
			                    int                 checkI3D,
			                    int                 deviceI3D,
			                    object?             checkSelfHealingOutput,
			                    object?             checkSelfHealingInput,
			                    object?             checkAfterSelfHealingResult = null,
			                    object?             checkAfterSelfHealingOutput = null)
		{
			CheckOutput = checkOutput as HardDriveCheckOutput;
			CheckInput = checkInput as HardDriveCheckInput;
			SelfHealingOutput = checkSelfHealingOutput as HardDriveSelfHealingOutput;
			SelfHealingInput = checkSelfHealingInput as HardDriveSelfHealingInput;
			CheckAfterSelfHealingOutput = checkAfterSelfHealingOutput as HardDriveSelfHealingOutput;
			// A missing or non-enum after-self-healing result falls back to CheckOk, so the view
			// never binds to a null result.
			CheckAfterSelfHealingResult = checkAfterSelfHealingResult is MonCheckResult result
												 ? result
												 : MonCheckResult.CheckOk;
			Name = name;
			ExecutedAt = executedAt;
			CheckResult = checkResult;
			// The flags are reset before they are set again, so a repeated Initialize does not
			// keep stale values.
			HasSelfHealingInput = false;
			HasSelfHealingOutput = false;
			if ( SelfHealingInput != null )
			{
				HasSelfHealingInput = true;
			}

			if ( SelfHealingOutput != null )
			{
				HasSelfHealingOutput = true;
			}

			// The image is chosen from CheckResult alone; the input argument is not read. Error
			// takes precedence over Warning, and every other state shows the OK image.
			SetImage( checkInput as HardDriveCheckInput );
			// A non-hard-drive output arrives here as null, and reading Results would then throw.
			CreatePieCharts( CheckOutput );
			return Task.CompletedTask;
		}

		/// <summary>
		///     Sets the correct image
		/// </summary>
		private void SetImage(HardDriveCheckInput? checkInput)
		{
			if (CheckResult == MonCheckResult.CheckError)
			{
				ResultImage = new BitmapImage(ResourceLinks.MonCheckError);
				return;
			}

			if (CheckResult == MonCheckResult.CheckWarning)
			{
				ResultImage = new BitmapImage(ResourceLinks.MonCheckWarning);
				return;
			}

			ResultImage = new BitmapImage(ResourceLinks.MonCheckOk);
		}

		/// <summary>
		///     Parses the file system checks in the check result into pie charts
		/// </summary>
		private void CreatePieCharts( HardDriveCheckOutput results )
		{
			// A null result list means no drives, so no charts are drawn.
			if ( results.Results == null )
			{
				return;
			}

			foreach ( HardDriveCheckResult current in results.Results )
			{
				// Each drive gets one chart made of two slices, free and used space, which
				// together add up to its capacity.
				BindableCollection<ColoredPiePart> pieChart = new BindableCollection<ColoredPiePart>();

				ColoredPiePart freeSpacePart = new ColoredPiePart(
					LocalizedStrings.HardDriveCheckOutputResultDetailsView_FreierSpeicher,
					current.Free,
					ColoredPiePart.FreeSpaceGreen,
					FormatBytes( current.Free ) );
				// Used space is Capacity - Free, e.g. 500 GB capacity with 120 GB free gives 380
				// GB used. The value goes negative if Free exceeds Capacity.
				ColoredPiePart usedSpacePart = new ColoredPiePart(
					LocalizedStrings.HardDriveCheckOutputResultDetailsViewModel_CreatePieChart_BelegterSpeicher,
					current.Capacity - current.Free,
					ColoredPiePart.UsedSpaceRed,
					FormatBytes( current.Capacity - current.Free ) );

				pieChart.AddMany( new[]
				                  {
					                  freeSpacePart, usedSpacePart
				                  } );

				// Charts are appended and never cleared, so calling Initialize twice duplicates
				// every drive.
				PieChartsModel.Add( new PieChartModel
				                    {
					                    PieChart = pieChart
				                    } );
			}
		}

		/// <summary>
		///     Formats the given bytes to a human readable string containing the unit (e.g. kB, MB)
		/// </summary>
		/// <param name="bytes">Bytes to convert</param>
		/// <returns>The formatted string</returns>
		private static string FormatBytes( decimal bytes )
		{
			string[] types =
			{
				"B", "kB", "MB", "GB", "TB"
			};

			decimal resultBytes = bytes;

			int i = 0;

			// Divides by 1024 while the magnitude is at least 1024. Example: 1536 gives 1.5 and
			// "1.5 kB". Values outside ±1024 stay in bytes, and negative values keep their sign.
			// Decimal division does not round the result, so long fractions can appear.
			for ( ; (i < types.Length) && (bytes >= 1024 || bytes <= -1024); i++, bytes /= 1024 )
			{
				resultBytes = bytes / 1024.0m;
			}

			// If the value is still 1024 or more after five divisions, i ends at 5 and types[i]
			// falls outside the five-unit array.
			return $"{resultBytes} {types[i]}";
		}
	}
}
