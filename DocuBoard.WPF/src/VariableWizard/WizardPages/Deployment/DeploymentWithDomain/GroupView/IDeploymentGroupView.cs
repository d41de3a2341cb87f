using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DocuBoard.WPF.Views.VariableWizard.WizardPages.Deployment.DeploymentWithDomain.GroupView
{
    /// <summary>
    /// A group filter of the deployment group view (directory groups or organisational units).
    /// </summary>
    public interface IDeploymentGroupView
    {
        DeploymentGroupViewType DeploymentGroupViewType { get; }

        Task Initialize(int customerI3D, List<int> deviceI3Ds);

        bool IsFilterMatchDeviceI3D(int deviceI3D);

        event EventHandler FilterDependencyChanged;
    }
}
