/*
 * Code-behind for the agent configuration view that only loads its XAML; all page behaviour lives
 * in its view model.
 */
using System.Windows;
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.VariableWizard.WizardPages.Deployment.DeploymentWithDomain.SoftwareView.ZenvirixAgent
{
    /// <summary>
    /// Interaktionslogik für ZenvirixAgentConfigurationView.xaml
    /// </summary>
    public partial class ZenvirixAgentConfigurationView : UserControl
    {
        public ZenvirixAgentConfigurationView()
        {
            InitializeComponent();
        }
    }
}
