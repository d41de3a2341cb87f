/*
 * Code-behind for the view that chooses the installation kind; its constructor only loads the
 * XAML-defined layout through InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;
using DocuBoard.BL.VariableWizard.WizardData.Deployment;
using DocuBoard.WPF.Extensions;
using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Views.VariableWizard.WizardPages.Deployment.DeploymentWithDomain.SoftwareView.ChooseInstallationKind
{
    public partial class ChooseInstallationKindView : UserControl
    {
        public ChooseInstallationKindView()
        {
            InitializeComponent();
        }
    }
}
