/*
 * Editable, change-notifying copy of a BitLocker policy DTO. The DTO constructor copies each
 * policy value into a bindable property, bound editors change those properties, and ToDto builds a
 * fresh DTO from the current values. The parameterless constructor gives an empty policy to fill
 * in. The model keeps no reference to the source DTO, so edits stay in the model and reach a DTO
 * only through ToDto.
 */
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.Bitlocker;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Bitlocker.Enums;

namespace DocuBoard.WPF.Views.BitlockerDashboard.Model
{
    public class BitlockerPolicyModel : PropertyChangedBase
    {
        private string _name;
        private string _description;
        private BitlockerPolicyAction _action;
        private BitlockerPolicyProtectionKind _protectionKind;
        private bool _fallbackPassphrase;
        private BitlockerPolicyAlgortihm _algorithm;
        private BitlockerPolicyVolumesToEncrypt _volumesToEncrypt;
        private bool _saveRecoveryToAd;
        private bool _autoTpm;
        private bool _createBitlockerPartition;
        private bool _restartAfterCreatePartition;
        private bool _doHardwareTest;
        private int _i3D;

        /// <summary>
        /// Identifier copied from the DTO and back unchanged; a model built with the parameterless
        /// constructor keeps 0 here.
        /// </summary>
        public int I3D
        {
            get => _i3D;
            set => Set(ref _i3D, value);
        }

        public bool DoHardwareTest
        {
            get => _doHardwareTest;
            set => Set(ref _doHardwareTest, value);
        }

        public bool RestartAfterCreatePartition
        {
            get => _restartAfterCreatePartition;
            set => Set(ref _restartAfterCreatePartition, value);
        }

        public bool CreateBitlockerPartition
        {
            get => _createBitlockerPartition;
            set => Set(ref _createBitlockerPartition, value);
        }

        public bool AutoTpm
        {
            get => _autoTpm;
            set => Set(ref _autoTpm, value);
        }

        public bool SaveRecoveryToAd
        {
            get => _saveRecoveryToAd;
            set => Set(ref _saveRecoveryToAd, value);
        }

        public BitlockerPolicyVolumesToEncrypt VolumesToEncrypt
        {
            get => _volumesToEncrypt;
            set => Set(ref _volumesToEncrypt, value);
        }

        public BitlockerPolicyAlgortihm Algorithm
        {
            get => _algorithm;
            set => Set(ref _algorithm, value);
        }

        public bool FallbackPassphrase
        {
            get => _fallbackPassphrase;
            set => Set(ref _fallbackPassphrase, value);
        }

        public BitlockerPolicyProtectionKind ProtectionKind
        {
            get => _protectionKind;
            set => Set(ref _protectionKind, value);
        }

        public BitlockerPolicyAction Action
        {
            get => _action;
            set => Set(ref _action, value);
        }

        public string Description
        {
            get => _description;
            set => Set(ref _description, value);
        }

        public string Name
        {
            get => _name;
            set => Set(ref _name, value);
        }
        
        /// <summary>
        /// Requires a non-null dto, since every line reads from it. Each assignment goes through
        /// its property setter, so PropertyChanged is raised for each value that differs from the
        /// default. Assignment order does not matter because no property depends on another.
        /// </summary>
        public BitlockerPolicyModel(AssetManagementBitlockerPolicyDTO dto)
        {
            I3D = dto.I3D;
            Name = dto.Name;
            Description = dto.Description;
            Action = dto.Action;
            ProtectionKind = dto.ProtectionKind;
            FallbackPassphrase = dto.FallbackPassphrase;
            // The model's Algorithm takes the DTO's Algortihm value, and ToDto maps it back the
            // same way.
            Algorithm = dto.Algortihm;
            VolumesToEncrypt = dto.VolumesToEncrypt;
            SaveRecoveryToAd = dto.SaveRecoveryToAd;
            AutoTpm = dto.AutoTpm;
            CreateBitlockerPartition = dto.CreateBitlockerPartition;
            RestartAfterCreatePartition = dto.RestartAfterCreatePartition;
            DoHardwareTest = dto.DoHardwareTest;
        }

        /// <summary>
        /// Leaves every field at its default: Name and Description are null, each flag is false,
        /// I3D is 0, and Action, ProtectionKind, Algorithm and VolumesToEncrypt hold their enum's
        /// zero value.
        /// </summary>
        public BitlockerPolicyModel()
        {
        }
        
        /// <summary>
        /// Returns a new DTO on each call, holding the same thirteen values the DTO constructor
        /// reads. Building a model from a DTO and calling ToDto without edits therefore gives equal
        /// values in a different instance.
        /// </summary>
        public AssetManagementBitlockerPolicyDTO ToDto()
        {
            return new AssetManagementBitlockerPolicyDTO
            {
                I3D = I3D,
                Name = Name,
                Description = Description,
                Action = Action,
                ProtectionKind = ProtectionKind,
                FallbackPassphrase = FallbackPassphrase,
                Algortihm = Algorithm,
                VolumesToEncrypt = VolumesToEncrypt,
                SaveRecoveryToAd = SaveRecoveryToAd,
                AutoTpm = AutoTpm,
                CreateBitlockerPartition = CreateBitlockerPartition,
                RestartAfterCreatePartition = RestartAfterCreatePartition,
                DoHardwareTest = DoHardwareTest
            };
        }
    }
}
