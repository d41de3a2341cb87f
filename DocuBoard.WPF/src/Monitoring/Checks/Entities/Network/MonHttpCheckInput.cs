/*
 * Models the settings of an HTTP check, a URL and a timeout in seconds, and converts them to and
 * from the RMM HttpCheckInput entity.
 */
using DocuBoard.WPF.Views.Monitoring.Checks.Entities.General;

namespace DocuBoard.WPF.Views.Monitoring.Checks.Entities.Network
{
    public class MonHttpCheckInput : MonCheckInputBase
    {
        private int _timeOutSeconds;

        private string _url;

        public MonHttpCheckInput()
        {
            TimeOutSeconds = 20;
        }

        /// <summary>
        /// Chains to the parameterless constructor so the 20-second default is set first and then
        /// overwritten by the entity's values.
        /// </summary>
        public MonHttpCheckInput(RMM.Checks.Shared.Entities.HttpCheck.HttpCheckInput input) : this()
        {
            FromRmmEntity(input);
        }

        public string Url
        {
            get => _url;
            set => Set(ref _url, value);
        }

        /// <summary>
        /// The value is clamped to at least 1 before it is stored, so 0 or a negative number from
        /// the UI or from an entity is stored as 1.
        /// </summary>
        public int TimeOutSeconds
        {
            get => _timeOutSeconds;
            set
            {
                if (value < 1)
                {
                    value = 1;
                }

                Set(ref _timeOutSeconds, value);
            }
        }

        public override object ToRmmEntity() => new RMM.Checks.Shared.Entities.HttpCheck.HttpCheckInput
        {
            Url = Url,
            TimeoutSeconds = TimeOutSeconds
        };

        /// <summary>
        /// The cast throws InvalidCastException when a different entity type is passed, and the
        /// timeout read from the entity goes through the clamping setter.
        /// </summary>
        public override void FromRmmEntity(object checkInput)
        {
            var input = (RMM.Checks.Shared.Entities.HttpCheck.HttpCheckInput)checkInput;
            Url = input.Url;
            TimeOutSeconds = input.TimeoutSeconds;
        }
    }
}
