/*
 * Plain serializable records describing a job: which type and method to call with which arguments,
 * its kind, cron schedule or delay, and a list of past runs, each with its run time and any error.
 */
using System;
using System.Collections.Generic;

namespace RMM.Agent.Shared.Entities;

[Serializable]
public sealed class SerializableJobDefinition
{
	public string                             Id               { get; set; }
	public string                             Type             { get; set; }
	public string                             Method           { get; set; }
	public List<object>                       Arguments        { get; set; }
	public JobDefinitionKind                  Kind             { get; set; }
	public string                             CronSchedule     { get; set; }
	/// <summary>
	/// Nullable, so a job with no delay leaves it unset.
	/// </summary>
	public DateTimeOffset?                    DelayedUntil     { get; set; }
	public List<SerializableJobExecutionHistory> ExecutionHistory { get; set; }
}

[Serializable]
public sealed class SerializableJobExecutionHistory
{
	public DateTimeOffset ExecutedAt { get; set; }
	public Exception      Error      { get; set; }
}
