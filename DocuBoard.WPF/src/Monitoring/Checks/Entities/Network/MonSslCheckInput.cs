/*
 * Models an SSL certificate check: a URL plus two day counts for the warning and error thresholds.
 * It converts them to and from the RMM SslCheckInput entity by copying the three values one to
 * one, with no checks on their range.
 */
using DocuBoard.WPF.Views.Monitoring.Checks.Entities.General;

namespace DocuBoard.WPF.Views.Monitoring.Checks.Entities.Network
{
    public class MonSslCheckInput : MonCheckInputBase
    {
        private int _remainingDaysError;
        private int _remainingDaysWarning;

        private string _url;

        /// <summary>
        /// Defaults are an error at 7 remaining days and a warning at 14; the setters store any
        /// integer without clamping.
        /// </summary>
        public MonSslCheckInput()
        {
            RemainingDaysError = 7;
            RemainingDaysWarning = 14;
        }

        /// <summary>
        /// Chains to the parameterless constructor so the defaults are set first, then every field
        /// is overwritten from the entity.
        /// </summary>
        public MonSslCheckInput(RMM.Checks.Shared.Entities.SslCheck.SslCheckInput input) : this()
        {
            FromRmmEntity(input);
        }

        public string Url
        {
            get => _url;
            set => Set(ref _url, value);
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

        public override object ToRmmEntity() => new RMM.Checks.Shared.Entities.SslCheck.SslCheckInput
        {
            Url = Url,
            RemainingDaysWarning = RemainingDaysWarning,
            RemainingDaysError = RemainingDaysError
        };

        /// <summary>
        /// The cast throws InvalidCastException for any other entity type. Both day counts are
        /// taken from the entity as they are, replacing the defaults.
        /// </summary>
        public override void FromRmmEntity(object checkInput)
        {
            var input = (RMM.Checks.Shared.Entities.SslCheck.SslCheckInput)checkInput;
            Url = input.Url;
            RemainingDaysWarning = input.RemainingDaysWarning;
            RemainingDaysError = input.RemainingDaysError;
        }
    }
}
