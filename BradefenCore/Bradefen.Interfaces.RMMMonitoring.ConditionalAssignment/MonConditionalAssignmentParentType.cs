namespace Bradefen.Interfaces.RMMMonitoring.ConditionalAssignment {
	public class MonConditionalAssignmentParentType {
		public static MonConditionalAssignmentParentType Antivirus { get; set; }

		public static MonConditionalAssignmentParentType BDPolicyConfiguration { get; set; }

		public static MonConditionalAssignmentParentType Check_Bundle { get; set; }

		public static MonConditionalAssignmentParentType DeployableJob { get; set; }

		public static MonConditionalAssignmentParentType FalconAgentRollout { get; set; }

		public static MonConditionalAssignmentParentType Job_Definition { get; set; }

		public static MonConditionalAssignmentParentType MonJob { get; set; }

		public static MonConditionalAssignmentParentType MonitoringCheckBundle { get; set; }

		public static MonConditionalAssignmentParentType MonitoringJob { get; set; }

		public static MonConditionalAssignmentParentType RMMUpdateAgentGroup { get; set; }

		public static MonConditionalAssignmentParentType Shortcut { get; set; }

		public static MonConditionalAssignmentParentType SoftwareDeploymentJob { get; set; }

		public static MonConditionalAssignmentParentType WindowsUpdate { get; set; }
	}
}
