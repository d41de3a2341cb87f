using Caliburn.Micro;
using DocuBoard.BL.VariableWizard.WizardData.Inventory.PrinterCount;

namespace DocuBoard.WPF.Views.Deployment.AgentDashboard.SpecialDeviceConfiguration
{
    /// <summary>
    /// A printer of the printer counter agent: its stored setting (null when new), its site and its range.
    /// </summary>
    public class PrinterSettingsRange : PropertyChangedBase
    {
        public int? SettingI3D { get; set; }

        public int? CustomerSiteI3D { get; set; }

        public PrinterCountRange Range { get; set; }
    }
}
