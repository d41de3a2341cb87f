/*
 * Holds everything needed to run one deployment again later: the customer, the user-chosen domain
 * and credentials, the version, target devices, installation mode, extra files and the package's
 * temporary path. The constructor fixes these values, and only I3D and Retries can change
 * afterwards.
 */
using DocuBoard.BL.VariableWizard.Actions.Deployment.WithDomain;
using DocuBoard.BL.VariableWizard.WizardData.Deployment;
using System.Collections.Generic;

namespace DocuBoard.BL.Deployment.RetryJob;

public class DeploymentRetryJob
{
    /// <summary>
    /// The constructor does not set this, so it stays 0 until it is assigned after creation.
    /// </summary>
    public int I3D { get; set; }

    public int CustomerI3D { get; }
    public string UserSelectedDomain { get; }
    public string UserSelectedUsername { get; }
    public string UserSelectedPassword { get; }

    public VariableWizard.WizardData.Deployment.Version.VersionViewModel Version { get; }

    public List<DeploymentVersionDevice> DeployToDevices { get; }

    public DeploymentInstallationMode InstallationMode { get; }

    public List<DeploymentAdditionalFileToCopy>  BasicAdditionalFileToCopies { get; }

    public string PackageTempPath { get; }

    /// <summary>
    /// Starts at 0 for every new job because the constructor leaves it untouched.
    /// </summary>
    public int Retries { get; set; }

    public DeploymentRetryJob(int customerI3D, string userSelectedDomain, string userSelectedUsername, string userSelectedPassword, VariableWizard.WizardData.Deployment.Version.VersionViewModel version, List<DeploymentVersionDevice> deployToDevices, DeploymentInstallationMode installationMode, List<DeploymentAdditionalFileToCopy> basicAdditionalFileToCopies, string packageTempPath)
    {
        CustomerI3D = customerI3D;
        UserSelectedDomain = userSelectedDomain;
        UserSelectedUsername = userSelectedUsername;
        UserSelectedPassword = userSelectedPassword;
        Version = version;
        // Both lists are kept by reference, so changes made later through the caller's lists also
        // show up in this job.
        DeployToDevices = deployToDevices;
        InstallationMode = installationMode;
        BasicAdditionalFileToCopies = basicAdditionalFileToCopies;
        PackageTempPath = packageTempPath;
    }
}
