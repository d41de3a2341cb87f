namespace RMM.Agent.Shared.Entities;

/// <summary>
/// How a SerializableJobDefinition is run: at once, after DelayedUntil, or by its CronSchedule.
/// </summary>
public enum JobDefinitionKind
{
	Immediate,
	Delayed,
	Recurring
}
