using DocuBoard.DataObjects.Entities;

namespace DocuBoard.WPF.Views.Deployment.AgentDashboard
{
    /// <summary>
    /// The stored lifetime of the agent token in days, and whether its hint is shown again.
    /// </summary>
    public class ExpirationTimeModel : ILocalInformation
    {
        public int TimeInDays { get; set; }

        public bool DontShowAgain { get; set; }
    }
}
