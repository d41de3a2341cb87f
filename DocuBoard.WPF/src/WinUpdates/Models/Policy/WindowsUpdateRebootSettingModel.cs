/*
 * Holds the reboot part of a Windows Update policy for editing and converts it back into a DTO.
 * RebootSettingsOptions holds the reboot choices on offer: only Suppress when installation is
 * instant, otherwise every RebootSettings value. The owning policy model replaces or trims this
 * list whenever the installation mode changes. ToDto sends the prompt-related fields only when
 * Prompt is chosen.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.DataTransferObjects;
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Enums.Policy;
using DocuBoard.WPF.Utilities;

namespace DocuBoard.WPF.Views.WinUpdates.Models.Policy
{
    public class WindowsUpdateRebootSettingModel : RiverModel
    {
        private bool _allowUserToDelayReboot;
        private int _policyI3D;
        private RebootSettings _rebootSettings;
        /// <summary>
        /// Nullable so that ToDto can send null when the reboot mode is not Prompt.
        /// </summary>
        private int? _restartRequestCount;
        private RestartRequestDelaySettings? _restartRequestDelaySettings;
        private ObservableCollection<RebootSettings> _rebootSettingsOptions;

        /// <summary>
        /// A stored Prompt is not kept under instant install. It becomes Suppress, and the delay
        /// flag, request count and delay setting are not read from the DTO, so they keep their
        /// defaults. Any other stored value is copied with all its fields.
        /// </summary>
        public WindowsUpdateRebootSettingModel(WindowsUpdateRebootSettingDTO dto, bool isInstantInstall)
        {
            I3D = dto.I3D;
            PolicyI3D = dto.PolicyI3D;
            if (isInstantInstall && dto.RebootSettings == RebootSettings.Prompt)
            {
                RebootSettings = RebootSettings.Suppress;
            }
            else
            {
                RebootSettings = dto.RebootSettings;
                AllowUserToDelayReboot = dto.AllowUserToDelayReboot;
                RestartRequestCount = dto.RestartRequestCount;
                RestartRequestDelaySettings = dto.RestartRequestDelaySettings;
            }

            // Instant install offers a one-item list holding Suppress; otherwise every value of
            // the enum is offered.
            RebootSettingsOptions = isInstantInstall
                ? new ObservableCollection<RebootSettings>(Enum.GetValues(typeof(RebootSettings))
                    .Cast<RebootSettings>()
                    .Where(x => x == RebootSettings.Suppress).ToList())
                : new ObservableCollection<RebootSettings>(Enum.GetValues(typeof(RebootSettings))
                    .Cast<RebootSettings>());
            SetUnchanged();
        }

        /// <summary>
        /// Defaults for a new policy: Suppress with no delay allowed, a request count of 0, no
        /// delay setting, and only Suppress on offer.
        /// </summary>
        public WindowsUpdateRebootSettingModel()
        {
            RebootSettings = RebootSettings.Suppress;
            AllowUserToDelayReboot = false;
            RestartRequestCount = 0;
            RestartRequestDelaySettings = null;
            RebootSettingsOptions = new ObservableCollection<RebootSettings>(Enum.GetValues(typeof(RebootSettings))
                .Cast<RebootSettings>()
                .Where(x => x == RebootSettings.Suppress).ToList());
            SetUnchanged();
        }

        public int PolicyI3D
        {
            get => _policyI3D;
            set { Set(ref _policyI3D, value); }
        }

        [ChangeObservation(ChangeObservationType.Property)]
        public RebootSettings RebootSettings
        {
            get => _rebootSettings;
            set { Set(ref _rebootSettings, value); }
        }

        [ChangeObservation(ChangeObservationType.Property)]
        public bool AllowUserToDelayReboot
        {
            get => _allowUserToDelayReboot;
            set { Set(ref _allowUserToDelayReboot, value); }
        }

        [ChangeObservation(ChangeObservationType.Property)]
        public int? RestartRequestCount
        {
            get => _restartRequestCount;
            set { Set(ref _restartRequestCount, value); }
        }

        [ChangeObservation(ChangeObservationType.Property)]
        public RestartRequestDelaySettings? RestartRequestDelaySettings
        {
            get => _restartRequestDelaySettings;
            set { Set(ref _restartRequestDelaySettings, value); }
        }

        public ObservableCollection<RebootSettings> RebootSettingsOptions
        {
            get => _rebootSettingsOptions;
            set { Set(ref _rebootSettingsOptions, value); }
        }

        /// <summary>
        /// Fields that only apply to prompting are cleared unless RebootSettings is Prompt. For
        /// example, Suppress with AllowUserToDelayReboot true and a count of 3 yields false, null
        /// and null, while Prompt passes all three values through.
        /// </summary>
        public WindowsUpdateRebootSettingDTO ToDto()
        {
            var rebootSettingsDto = new WindowsUpdateRebootSettingDTO
            {
                I3D = I3D,
                PolicyI3D = PolicyI3D,
                RebootSettings = RebootSettings,
                AllowUserToDelayReboot = RebootSettings == RebootSettings.Prompt && AllowUserToDelayReboot,
                RestartRequestCount = RebootSettings != RebootSettings.Prompt ? null : RestartRequestCount,
                RestartRequestDelaySettings = RebootSettings != RebootSettings.Prompt ? null : RestartRequestDelaySettings
            };
            return rebootSettingsDto;
        }
    }
}
