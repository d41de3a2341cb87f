/*
 * Bundles what the wizard needs for a package deployment: the installation mode, the target
 * devices, two lists of global end-action factories and the deployment OUs. Every constructor
 * argument is optional. Missing action lists and OUs are replaced with empty ones, so consumers
 * can iterate them without null checks. DeploymentDevices is the only member left null when
 * nothing is passed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring;
using DocuBoard.BL.VariableWizard.Actions.Deployment.WithDomain;

namespace DocuBoard.BL.VariableWizard.WizardData.Deployment
{
    public class InventoryWizardPagePackageDeploymentInformationChanged : IHaveVariableWizardData
    {
        public DeploymentInstallationMode InstallationMode { get; }
        public List<DeploymentDevice> DeploymentDevices { get; }
        /// <summary>
        /// Each entry is a factory that returns a VariableWizardEndAction, so the action is created
        /// only when the factory is invoked.
        /// </summary>
        public List<Func<VariableWizardEndAction>> GlobalBeforeDeviceWizardEndActions { get; }
        public List<Func<VariableWizardEndAction>> GlobalAfterDeviceWizardEndActions { get; }
        public DeploymentOus DeploymentOus { get; }

        /// <summary>
        /// With no arguments, the mode is Install, the devices are null, both action lists are
        /// empty and DeploymentOus holds three empty lists.
        /// </summary>
        public InventoryWizardPagePackageDeploymentInformationChanged(IList<DeploymentDevice> deploymentDevices = null,
            List<Func<VariableWizardEndAction>> globalBeforeDeviceWizardEndActions = null,
            List<Func<VariableWizardEndAction>> globalAfterDeviceWizardEndActions = null,
            DeploymentInstallationMode installationMode = DeploymentInstallationMode.Install,
            DeploymentOus ous = null)
        {
            InstallationMode = installationMode;
            // A null device list stays null here rather than becoming empty, so readers of
            // DeploymentDevices must check for null. A non-null list is copied.
            DeploymentDevices = deploymentDevices?.ToList();
            // Given lists are kept by reference, and only null becomes a new empty list.
            GlobalBeforeDeviceWizardEndActions = globalBeforeDeviceWizardEndActions ??
                                                 new List<Func<VariableWizardEndAction>>();
            GlobalAfterDeviceWizardEndActions = globalAfterDeviceWizardEndActions ??
                                                new List<Func<VariableWizardEndAction>>();

            DeploymentOus = ous ?? new DeploymentOus(new List<AssetManagementApplicationShortDTO>(),
                new List<OrgUnit>(),
                new List<AdOrgUnit>()
            );
        }
    }
}
