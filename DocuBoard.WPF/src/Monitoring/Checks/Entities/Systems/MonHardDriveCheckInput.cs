/*
 * View-models for a hard drive space check, all converted to and from the shared
 * HardDriveCheckInput. The settings are the drive letter or all-drives scan, a warning and an
 * error limit, a minimum drive size, excluded letters, and optional per-size limit overrides.
 * Sizes are edited in units of 1024³ bytes and stored in bytes, so every ToRmmEntity multiplies by
 * 1024 three times and every load from an entity divides the same way.
 * MonHardDriveLimitConfiguration serves both limits: a fixed limit is converted like a size, while
 * a non-fixed one passes through unchanged. MonHardDriveMinSizeLimitConfigurations pairs a minimum
 * size with its own two limits and raises OnRemoved when its remove command runs.
 */
using Zenvirix.MVVM.Util.Util.Extensions;
using Bradefen.Interfaces.WPF.LanguageSystem;
using DevExpress.Mvvm.Native;
using DocuBoard.WPF.Views.Monitoring.Checks.Entities.General;
using RMM.Checks.Shared.Entities;
using RMM.Checks.Shared.Entities.HardDriveCheck;
using System;
using System.Collections.ObjectModel;
using System.Linq;

namespace DocuBoard.WPF.Views.Monitoring.Checks.Entities.Systems
{
	public class MonHardDriveCheckInput : MonCheckInputBase
	{
		private MonHardDriveLimitConfiguration _errorLimit;
		private string _hardDriveLetter;
		private MonHardDriveLimitConfiguration _warningLimit;
		private bool? _scanAllFoundDrives;
		private ObservableCollection<MonHardDriveMinSizeLimitConfigurations> _sizeDependentLimitConfigurations;
		private decimal _minDriveSize;

		private string _excludedHardDriveLetters;

		public MonHardDriveCheckInput()
		{
			// The default drive letter is text looked up by ID; SizeDependentLimitConfigurations
			// is left null here.
			HardDriveLetter = RmmLanguageManager.GetTextById(ENG_RMM.SYSTEM_HARD_DRIVE_C);
			WarningLimit = new MonHardDriveLimitConfiguration(true);
			ErrorLimit = new MonHardDriveLimitConfiguration(false);
			ScanAllFoundDrives = false;
			ExcludedHardDriveLetters = String.Empty;
		}

		public MonHardDriveCheckInput(HardDriveCheckInput input) : this()
		{
			FromRmmEntity(input);
		}

		public string HardDriveLetter
		{
			get => _hardDriveLetter;
			set => Set(ref _hardDriveLetter, value);
		}

		public MonHardDriveLimitConfiguration WarningLimit
		{
			get => _warningLimit;
			set => Set(ref _warningLimit, value);
		}

		public MonHardDriveLimitConfiguration ErrorLimit
		{
			get => _errorLimit;
			set => Set(ref _errorLimit, value);
		}

		public bool? ScanAllFoundDrives
		{
			get => _scanAllFoundDrives;
			set => Set(ref _scanAllFoundDrives, value);
		}

		public decimal MinDriveSize
		{
			get => _minDriveSize;
			set => Set(ref _minDriveSize, value);
		}

		public ObservableCollection<MonHardDriveMinSizeLimitConfigurations> SizeDependentLimitConfigurations
		{
			get => _sizeDependentLimitConfigurations;
			set => Set(ref _sizeDependentLimitConfigurations, value);
		}

		public string ExcludedHardDriveLetters
		{
			get => _excludedHardDriveLetters;
			set => Set(ref _excludedHardDriveLetters, value);
		}

		public override object ToRmmEntity()
		{
			var input = new HardDriveCheckInput();
			// Leading and trailing spaces and colons are stripped, so " C: " becomes "C"; the
			// excluded letters get the same trim, and a null value there stays null.
			input.HardDriveLetter = HardDriveLetter.Trim(' ', ':');
			input.ErrorLimit = ErrorLimit.ToRmmEntity();
			input.WarningLimit = WarningLimit.ToRmmEntity();
			input.ScanAllFoundDrives = ScanAllFoundDrives;
			// Converts the entered size to bytes, so 50 becomes 53687091200.
			input.MinDriveSize = (MinDriveSize * 1024 * 1024 * 1024);
			input.SizeDependentLimitConfigurations = SizeDependentLimitConfigurations.EmptyIfNull().Select(x => x.ToRmmEntity()).ToList();
			input.ExcludedHardDriveLetters = ExcludedHardDriveLetters?.Trim(' ', ':');
			return input;
		}

		public override void FromRmmEntity(object checkInput)
		{
			int divider = 1024;
			var input = (HardDriveCheckInput)checkInput;

			HardDriveLetter = input.HardDriveLetter;
			WarningLimit = new MonHardDriveLimitConfiguration(input.WarningLimit, true);
			ErrorLimit = new MonHardDriveLimitConfiguration(input.ErrorLimit, false);
			ScanAllFoundDrives = input.ScanAllFoundDrives ?? false;
			// The entity value is nullable: a null stays null through the divisions and ?? turns
			// it into 0; otherwise 53687091200 comes back as 50.
			MinDriveSize = (((input.MinDriveSize / divider) / divider) / divider) ?? 0;
			// A null list from the entity stays null here, and the new wrappers get no OnRemoved
			// handler from this method.
			SizeDependentLimitConfigurations = input.SizeDependentLimitConfigurations?.Select(x => new MonHardDriveMinSizeLimitConfigurations(x)).ToObservableCollection();
			ExcludedHardDriveLetters = input.ExcludedHardDriveLetters ?? string.Empty;
		}
	}

	/// <summary>
	/// Edits one threshold. The constructor flag chooses which defaults LimitIsFixed applies, and
	/// the Limit setter clamps by mode: at least 1 when fixed, at least 0.01 otherwise.
	/// </summary>
	public class MonHardDriveLimitConfiguration : Caliburn.Micro.PropertyChangedBase
	{
		private readonly bool _isWarning;
		private decimal _limit;
		private bool _limitIsFixed;

		public MonHardDriveLimitConfiguration(bool isWarning)
		{
			_isWarning = isWarning;
			LimitIsFixed = false;
		}

		public MonHardDriveLimitConfiguration(HardDriveLimitConfiguration config, bool isWarning)
		{
			_isWarning = isWarning;
			LimitIsFixed = config.LimitIsFixed;
			// LimitIsFixed is assigned first because its setter overwrites Limit with a default;
			// the stored limit is applied afterwards. A fixed limit of 21474836480 bytes becomes
			// 20, while a fixed limit under 1024³ bytes is raised to 1 by the setter.
			Limit = LimitIsFixed ? (config.Limit / 1024 / 1024 / 1024) : config.Limit;
		}

		public decimal Limit
		{
			get => _limit;
			set {
				if (LimitIsFixed)
				{
					if (value < 1m)
						value = 1m;
				}
				else if (value < 0.01m)
					value = 0.01m;

				Set(ref _limit, value);
			}
		}

		public bool LimitIsFixed
		{
			get => _limitIsFixed;
			// Every assignment, even of the same value, resets Limit to the mode's default. For a
			// warning that is 20 when fixed or 0.05 otherwise; for an error it is 10 when fixed or
			// 0.025 otherwise.
			set {
				Set(ref _limitIsFixed, value);
				if (_isWarning) {
					Limit = (_limitIsFixed ? 20m : 5m / 100);
				}
				else {
					Limit = (_limitIsFixed ? 10m : 25m / 1000);
				}
			}
		}

		public HardDriveLimitConfiguration ToRmmEntity()
		{
			// Only fixed limits are scaled to bytes, so 10 becomes 10737418240; non-fixed limits
			// go out as stored.
			return new HardDriveLimitConfiguration {
				Limit = LimitIsFixed ? Limit * 1024 * 1024 * 1024 : Limit,
				LimitIsFixed = LimitIsFixed
			};
		}
	}

	public class MonHardDriveMinSizeLimitConfigurations : Caliburn.Micro.PropertyChangedBase
	{
		private decimal _minSize;
		private MonHardDriveLimitConfiguration _errorLimit;
		private MonHardDriveLimitConfiguration _warningLimit;
		/// <summary>
		/// Public delegate field rather than an event; RemoveSpecialSetting invokes it with this
		/// object as sender and null arguments.
		/// </summary>
		public EventHandler OnRemoved;

		/// <summary>
		/// Chains to the parameterless constructor so the remove command exists; MinSize is
		/// converted from bytes, and the error limit is built before the warning limit.
		/// </summary>
		public MonHardDriveMinSizeLimitConfigurations(HardDriveMinSizeLimitConfigurations limitConfigurations) : this()
		{
			MinSize = limitConfigurations.MinSize / 1024 / 1024 / 1024;
			ErrorLimit = new MonHardDriveLimitConfiguration(limitConfigurations.ErrorLimit, false);
			WarningLimit = new MonHardDriveLimitConfiguration(limitConfigurations.WarningLimit, true);
		}

		/// <summary>
		/// Creates only the command; MinSize stays 0 and both limits stay null until they are
		/// assigned.
		/// </summary>
		public MonHardDriveMinSizeLimitConfigurations()
		{
			RemoveSpecialSettingsCommand = new DevExpress.Mvvm.DelegateCommand(RemoveSpecialSetting);
		}

		private void RemoveSpecialSetting()
		{
			OnRemoved?.Invoke(this, null);
		}

		public HardDriveMinSizeLimitConfigurations ToRmmEntity()
		{
			return new HardDriveMinSizeLimitConfigurations {
				ErrorLimit = ErrorLimit.ToRmmEntity(),
				WarningLimit = WarningLimit.ToRmmEntity(),
				MinSize = MinSize * 1024 * 1024 * 1024
			};
		}

		public System.Windows.Input.ICommand RemoveSpecialSettingsCommand { get; set; }

		public decimal MinSize
		{
			get => this._minSize;
			set => Set(ref this._minSize, value);
		}

		public MonHardDriveLimitConfiguration ErrorLimit
		{
			get => this._errorLimit;
			set => Set(ref this._errorLimit, value);
		}

		public MonHardDriveLimitConfiguration WarningLimit
		{
			get => this._warningLimit;
			set => Set(ref this._warningLimit, value);
		}
	}
}
