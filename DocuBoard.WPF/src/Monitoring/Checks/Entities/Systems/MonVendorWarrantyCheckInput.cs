/*
 * Binds the settings of a vendor warranty check. These are remaining-day thresholds for warning
 * and error plus an optional custom serial number and vendor. They are copied field by field to
 * and from the shared VendorWarrantyCheckInput.
 */
using DocuBoard.WPF.Views.Monitoring.Checks.Entities.General;
using RMM.Checks.Shared.Entities.VendorWarrantyCheck;

namespace DocuBoard.WPF.Views.Monitoring.Checks.Entities.Systems
{
	public class MonVendorWarrantyCheckInput : MonCheckInputBase
	{
		private int _remainingDaysError;
		private int _remainingDaysWarning;
		private string _customSerialNumber;
		private WarrantySettingsType? _customVendor;

		public MonVendorWarrantyCheckInput()
		{
			// In the defaults the warning threshold is the larger day count, 28 against 14 for the
			// error.
			RemainingDaysError = 14;
			RemainingDaysWarning = 28;
		}

		/// <summary>
		/// The defaults set by this() are overwritten at once by the entity's values.
		/// </summary>
		public MonVendorWarrantyCheckInput(VendorWarrantyCheckInput input) : this()
		{
			FromRmmEntity(input);
		}

		public int RemainingDaysWarning
		{
			get => _remainingDaysWarning;
			set => Set(ref _remainingDaysWarning, value);
		}

		public int RemainingDaysError
		{
			get => _remainingDaysError;
			set => Set(ref _remainingDaysError, value);
		}

		public string CustomSerialNumber
		{
			get => _customSerialNumber;
			set => Set(ref _customSerialNumber, value);
		}

		/// <summary>
		/// Null means no custom vendor is set, and null is copied through unchanged in both
		/// directions.
		/// </summary>
		public WarrantySettingsType? CustomVendor
		{
			get => _customVendor;
			set => Set(ref _customVendor, value);
		}

		public override object ToRmmEntity()
		{
			return new VendorWarrantyCheckInput()
			{
				RemainingDaysWarning = RemainingDaysWarning,
				RemainingDaysError = RemainingDaysError,
				CustomSerialNumber = CustomSerialNumber,
				CustomVendor = CustomVendor
			};
		}

		public override void FromRmmEntity(object checkInput)
		{
			var input = (VendorWarrantyCheckInput) checkInput;
			RemainingDaysWarning = input.RemainingDaysWarning;
			RemainingDaysError = input.RemainingDaysError;
			CustomSerialNumber = input.CustomSerialNumber;
			CustomVendor = input.CustomVendor;
		}
	}
}
