/*
 * Edits a locally stored token expiration model. The constructor copies its days and flag into
 * bindable properties, and GetExpirationTimeModel writes them back into the same instance and
 * returns it. DontShowAgain holds the inverse of the model's flag and is inverted again when
 * written back.
 */
using Caliburn.Micro;
using DocuBoard.WPF.Views.Deployment.AgentDashboard;

namespace DocuBoard.WPF.Views.Settings.Monitoring.SystemSettings.TokenLifetime
{
    public class TokenLifetimeViewModel: Screen
    {
        private readonly ExpirationTimeModel _expirationTimeModel;

        public TokenLifetimeViewModel(ExpirationTimeModel expirationTimeModel)
        {
            _expirationTimeModel = expirationTimeModel;
            TimeInDays = expirationTimeModel.TimeInDays;
            DontShowAgain = !expirationTimeModel.DontShowAgain;
        }

        public int TimeInDays { get; set; }

        public bool DontShowAgain { get; set; }

        public ExpirationTimeModel GetExpirationTimeModel()
        {
            _expirationTimeModel.TimeInDays = TimeInDays;
            _expirationTimeModel.DontShowAgain = !DontShowAgain;

            return _expirationTimeModel;
        }

    }
}
