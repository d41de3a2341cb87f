/*
 * Models a PowerShell self-healing step: a script plus the exit codes that count as success and as
 * error. It converts these to and from the RMM PowershellSelfHealingInput entity. Unlike the check
 * inputs, it has no constructor that takes an entity, so loading one needs a separate
 * FromRmmEntity call.
 */
using DocuBoard.WPF.Views.Monitoring.Checks.Entities.General;

namespace DocuBoard.WPF.Views.Monitoring.Checks.Entities.Other
{
    public class MonPowershellSelfHealingInput : MonSelfHealingInputBase
    {
        private int _exitCodeError;

        private int _exitCodeSuccess;

        private string _script;

        /// <summary>
        /// Defaults take exit code 0 as success and 1 as error; the setters accept any integer,
        /// including negative ones.
        /// </summary>
        public MonPowershellSelfHealingInput()
        {
            ExitCodeSuccess = 0;
            ExitCodeError = 1;
        }

        public string Script
        {
            get => _script;
            set => Set(ref _script, value);
        }

        public int ExitCodeSuccess
        {
            get => _exitCodeSuccess;
            set => Set(ref _exitCodeSuccess, value);
        }

        public int ExitCodeError
        {
            get => _exitCodeError;
            set => Set(ref _exitCodeError, value);
        }

        /// <summary>
        /// Copies the three values into a new entity on each call, so edits made afterwards do not
        /// change an entity already returned.
        /// </summary>
        public override object ToRmmEntity() => new RMM.Checks.Shared.Entities.PowershellCheck.PowershellSelfHealingInput
        {
            Script = Script,
            ExitCodeSuccess = ExitCodeSuccess,
            ExitCodeError = ExitCodeError
        };

        /// <summary>
        /// The cast throws InvalidCastException for another entity type; all three values replace
        /// whatever was set before, defaults included.
        /// </summary>
        public override void FromRmmEntity(object selfHealingInput)
        {
            var input = (RMM.Checks.Shared.Entities.PowershellCheck.PowershellSelfHealingInput)selfHealingInput;
            Script = input.Script;
            ExitCodeSuccess = input.ExitCodeSuccess;
            ExitCodeError = input.ExitCodeError;
        }
    }
}
