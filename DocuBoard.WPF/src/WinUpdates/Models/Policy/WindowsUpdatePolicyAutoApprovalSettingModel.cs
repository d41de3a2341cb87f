using System.ComponentModel.DataAnnotations;
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.DataTransferObjects;
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Enums.Policy;
using DocuBoard.WPF.Utilities;

namespace DocuBoard.WPF.Views.WinUpdates.Models.Policy
{
    /// <summary>
    /// Represents all possible settings for update auto-approval as required between server and client
    /// at different moments.
    /// </summary>
    public class WindowsUpdatePolicyAutoApprovalSettingModel : RiverModel
    {
        private AutoApprovalSettings _critical;
        private int? _criticalMinAgeDays;
        private AutoApprovalSettings _important;
        private int? _importantMinAgeDays;
        private AutoApprovalSettings _low;
        private int? _lowMinAgeDays;
        private AutoApprovalSettings _moderate;
        private int? _moderateMinAgeDays;
        private AutoApprovalSettings _other;
        private int? _otherMinAgeDays;
        private int _policyI3D;
        private bool _updateOffice;

        /// <summary>
        /// Initiates a new instance of this model type.
        /// </summary>
        /// <param name="dto">The DTO to create this model instance from.</param>
        public WindowsUpdatePolicyAutoApprovalSettingModel(WindowsUpdatePolicyAutoApprovalSettingDTO dto)
        {
            I3D = dto.I3D;
            PolicyI3D = dto.PolicyI3D;
            UpdateOffice = dto.UpdateOffice;
            Critical = dto.Critical;
            Important = dto.Important;
            Moderate = dto.Moderate;
            Low = dto.Low;
            Other = dto.Other;

            CriticalMinAgeDays = dto.CriticalMinAgeDays;
            ImportantMinAgeDays = dto.ImportantMinAgeDays;
            ModerateMinAgeDays = dto.ModerateMinAgeDays;
            LowMinAgeDays = dto.LowMinAgeDays;
            OtherMinAgeDays = dto.OtherMinAgeDays;

            // All properties were just set through tracked setters, so the model is marked
            // unchanged to keep freshly loaded server values from showing up as user edits.
            SetUnchanged();
        }

        /// <summary>
        /// Initiates a new instance of this type for administration UIs to configure default settings.
        /// </summary>
        public WindowsUpdatePolicyAutoApprovalSettingModel()
        {
            // Every severity defaults to Deny with no minimum age, so nothing is approved
            // automatically until an administrator changes it.
            UpdateOffice = false;
            Critical = AutoApprovalSettings.Deny;
            Important = AutoApprovalSettings.Deny;
            Moderate = AutoApprovalSettings.Deny;
            Low = AutoApprovalSettings.Deny;
            Other = AutoApprovalSettings.Deny;
            CriticalMinAgeDays = null;
            ImportantMinAgeDays = null;
            ModerateMinAgeDays = null;
            LowMinAgeDays = null;
            OtherMinAgeDays = null;

            // The default values count as the baseline, so only later user edits register as
            // changes.
            SetUnchanged();
        }

        #region Properties

        /// <summary>
        /// The policy this setting instance is meant for.
        /// </summary>
        public int PolicyI3D
        {
            get => _policyI3D;
            set => Set(ref _policyI3D, value);
        }

        /// <summary>
        /// Whether our custom approval settings account for Office product updates on devices or not.
        /// </summary>
        [ChangeObservation(ChangeObservationType.Property)]
        public bool UpdateOffice
        {
            get => _updateOffice;
            set => Set(ref _updateOffice, value);
        }

        /// <summary>
        /// Please see the corresponding DTO property for more details.
        /// </summary>
        [ChangeObservation(ChangeObservationType.Property)]
        public AutoApprovalSettings Critical
        {
            get => _critical;
            set => Set(ref _critical, value);
        }

        /// <summary>
        /// Please see the corresponding DTO property for more details.
        /// </summary>
        [ChangeObservation(ChangeObservationType.Property)]
        public AutoApprovalSettings Important
        {
            get => _important;
            set => Set(ref _important, value);
        }

        /// <summary>
        /// Please see the corresponding DTO property for more details.
        /// </summary>
        [ChangeObservation(ChangeObservationType.Property)]
        public AutoApprovalSettings Moderate
        {
            get => _moderate;
            set => Set(ref _moderate, value);
        }

        /// <summary>
        /// Please see the corresponding DTO property for more details.
        /// </summary>
        [ChangeObservation(ChangeObservationType.Property)]
        public AutoApprovalSettings Low
        {
            get => _low;
            set => Set(ref _low, value);
        }

        /// <summary>
        /// Please see the corresponding DTO property for more details.
        /// </summary>
        [ChangeObservation(ChangeObservationType.Property)]
        public AutoApprovalSettings Other
        {
            get => _other;
            set => Set(ref _other, value);
        }

        /// <summary>
        /// Please see the corresponding DTO property for more details.
        /// </summary>
        [ChangeObservation(ChangeObservationType.Property)]
        public int? CriticalMinAgeDays
        {
            get => _criticalMinAgeDays;
            set => Set(ref _criticalMinAgeDays, value);
        }

        /// <summary>
        /// Please see the corresponding DTO property for more details.
        /// </summary>
        [ChangeObservation(ChangeObservationType.Property)]
        public int? ImportantMinAgeDays
        {
            get => _importantMinAgeDays;
            set => Set(ref _importantMinAgeDays, value);
        }

        /// <summary>
        /// Please see the corresponding DTO property for more details.
        /// </summary>
        [ChangeObservation(ChangeObservationType.Property)]
        public int? ModerateMinAgeDays
        {
            get => _moderateMinAgeDays;
            set => Set(ref _moderateMinAgeDays, value);
        }

        /// <summary>
        /// Please see the corresponding DTO property for more details.
        /// </summary>
        [ChangeObservation(ChangeObservationType.Property)]
        public int? LowMinAgeDays
        {
            get => _lowMinAgeDays;
            set => Set(ref _lowMinAgeDays, value);
        }

        /// <summary>
        /// Please see the corresponding DTO property for more details.
        /// </summary>
        [ChangeObservation(ChangeObservationType.Property)]
        public int? OtherMinAgeDays
        {
            get => _otherMinAgeDays;
            set => Set(ref _otherMinAgeDays, value);
        }
        #endregion

        /// <summary>
        /// Retrieves a DTO representation of this model instance to be passed to a server.
        /// </summary>
        /// <returns>A DTO representation of this model instance to be passed to a server.</returns>
        public WindowsUpdatePolicyAutoApprovalSettingDTO ToDto()
        {
            // I3D comes from the base model. For a default-constructed instance it is never
            // assigned here and keeps whatever value the base gives it. Null minimum ages are
            // passed to the server unchanged.
            return new WindowsUpdatePolicyAutoApprovalSettingDTO()
            {
                I3D = I3D,
                PolicyI3D = PolicyI3D,
                Critical = Critical,
                Important = Important,
                Moderate = Moderate,
                Low = Low,
                Other = Other,
                UpdateOffice = UpdateOffice,
                CriticalMinAgeDays = CriticalMinAgeDays,
                ImportantMinAgeDays = ImportantMinAgeDays,
                ModerateMinAgeDays = ModerateMinAgeDays,
                LowMinAgeDays = LowMinAgeDays,
                OtherMinAgeDays = OtherMinAgeDays,
            };
        }
    }
}
