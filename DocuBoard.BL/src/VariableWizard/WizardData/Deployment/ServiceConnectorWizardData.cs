/*
 * Holds one monitoring service setting as variable wizard data, set once in the constructor and
 * readable only afterward.
 */
using Bradefen.Data.WebServices.Monitoring.DocuBoardMonitoring;

namespace DocuBoard.BL.VariableWizard.WizardData.Deployment
{
    public class ServiceConnectorWizardData : IHaveVariableWizardData
    {
        public MonitoringServiceSettingDTO MonitoringServiceSetting { get; }

        public ServiceConnectorWizardData(MonitoringServiceSettingDTO monitoringServiceSetting)
        {
            // The setting is stored as passed, with no null check.
            this.MonitoringServiceSetting = monitoringServiceSetting;
        }
    }
}
