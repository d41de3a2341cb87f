/*
 * Supplies fixed values for the Zenvirix agent: a package identifier and a default installation
 * folder. Each value is picked in a constructor by a switch on a branding value that is set to
 * Zenvirix.
 */
using DevExpress.Xpf.Utils.Helpers;
using System;
using DocuBoard.WPF.Implementations.Branding;

namespace DocuBoard.WPF.Views.VariableWizard.WizardPages.Deployment.DeploymentWithDomain.SoftwareView.ZenvirixAgent.Converter
{
    public class BrandingToAgentPackageI3DConverter
    {
        public BrandingToAgentPackageI3DConverter()
        {
            // Branding is fixed here, so the switch always takes the Zenvirix case; any other
            // branding would leave the value at 0.
            var currentBranding = BrandingType.Zenvirix;

            switch (currentBranding)
            {
                case BrandingType.Zenvirix:
                    AgentPackageI3D = 1177;
                    break;
            }
        }

        /// <summary>
        /// The setter lets a caller overwrite the value the constructor chose.
        /// </summary>
        public int AgentPackageI3D { get; set; }
    }

    public class BrandingToInstallationPathConverter
    {
        public BrandingToInstallationPathConverter()
        {
            var currentBranding = BrandingType.Zenvirix;

            switch (currentBranding)
            {
                case BrandingType.Zenvirix:
                    // The verbatim string keeps the %PROGRAMFILES(X86)% token literally, because
                    // nothing here expands it.
                    DefaultInstallationPath = @"%PROGRAMFILES(X86)%\Zenvirix";
                    break;
            }
        }
        /// <summary>
        /// This stays null for any branding other than Zenvirix, because the switch has no default
        /// case.
        /// </summary>
        public string DefaultInstallationPath { get; set; }
    }
}
