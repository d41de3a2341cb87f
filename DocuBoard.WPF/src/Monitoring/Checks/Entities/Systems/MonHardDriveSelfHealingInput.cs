/*
 * Self-healing settings for the hard drive check: a single DeleteTempFiles flag, on by default,
 * copied to and from the shared HardDriveSelfHealingInput.
 */
using DocuBoard.WPF.Views.Monitoring.Checks.Entities.General;
using RMM.Checks.Shared.Entities.HardDriveCheck;

namespace DocuBoard.WPF.Views.Monitoring.Checks.Entities.Systems
{
    public class MonHardDriveSelfHealingInput : MonSelfHealingInputBase
    {
        private bool _deleteTempFiles;

        public MonHardDriveSelfHealingInput()
        {
            DeleteTempFiles = true;
        }

        public bool DeleteTempFiles
        {
            get => _deleteTempFiles;
            set => Set(ref _deleteTempFiles, value);
        }

        public override object ToRmmEntity()
        {
            return new HardDriveSelfHealingInput {
                DeleteTempFiles = DeleteTempFiles
            };
        }

        public override void FromRmmEntity(object selfHealingInput)
        {
            // Direct cast: an argument of another type throws InvalidCastException.
            DeleteTempFiles = ((HardDriveSelfHealingInput)selfHealingInput).DeleteTempFiles;
        }
    }
}
