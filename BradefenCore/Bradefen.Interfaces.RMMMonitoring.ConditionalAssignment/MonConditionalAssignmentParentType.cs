namespace Bradefen.Interfaces.RMMMonitoring.ConditionalAssignment {
	/// <summary>
	/// The kind of object a conditional assignment belongs to. Where the screens name one kind twice
	/// (a check bundle, a monitoring job, a deployment job: saved under one name, read under the
	/// other), the names share one value.
	/// </summary>
	public enum MonConditionalAssignmentParentType {
		MonitoringCheckBundle,
		MonitoringJob,
		SoftwareDeploymentJob,
		RMMUpdateAgentGroup,
		Antivirus,
		BDPolicyConfiguration,
		FalconAgentRollout,
		Shortcut,
		WindowsUpdate,
		Check_Bundle = MonitoringCheckBundle,
		MonJob = MonitoringJob,
		Job_Definition = MonitoringJob,
		DeployableJob = SoftwareDeploymentJob
	}
}
