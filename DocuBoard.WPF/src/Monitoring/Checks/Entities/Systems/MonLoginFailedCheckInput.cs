/*
 * View-model for a failed-login check with a warning count and an error count, defaulting to 4 and
 * 8, copied one to one to and from LoginFailedCheckInput.
 */
using DocuBoard.WPF.Views.Monitoring.Checks.Entities.General;
using RMM.Checks.Shared.Entities.LoginFailedCheck;

namespace DocuBoard.WPF.Views.Monitoring.Checks.Entities.Systems
{
    public class MonLoginFailedCheckInput : MonCheckInputBase
    {
        private int _error;
        private int _warning;

        public MonLoginFailedCheckInput()
        {
            Warning = 4;
            Error = 8;
        }

        public MonLoginFailedCheckInput(LoginFailedCheckInput input) : this()
        {
            FromRmmEntity(input);
        }

        public int Warning
        {
            get => _warning;
            // Counts below 1 are raised to 1, so 0 or -3 are stored as 1; this also applies to
            // values loaded from an entity.
            set {
                if (value < 1)
                    value = 1;

                Set(ref _warning, value);
            }
        }

        public int Error
        {
            get => _error;
            // The floor here is 2, so an entity error value of 1 loads as 2; each floor is applied
            // on its own, without comparing the two counts.
            set {
                if (value < 2)
                    value = 2;

                Set(ref _error, value);
            }
        }

        public override object ToRmmEntity()
        {
            return new LoginFailedCheckInput {
                Error = Error,
                Warning = Warning
            };
        }

        public override void FromRmmEntity(object checkInput)
        {
            var input = (LoginFailedCheckInput)checkInput;
            Warning = input.Warning;
            Error = input.Error;
        }
    }
}
