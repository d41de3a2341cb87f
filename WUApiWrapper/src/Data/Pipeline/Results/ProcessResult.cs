namespace WUApiWrapper.Data.Pipeline.Results
{
    /// <summary>
    /// This is the outcome of RunProcessor. CommitResult stays null unless installation succeeded,
    /// and Stage records the last step reached.
    /// </summary>
    public class ProcessResult : WUAResult<object>
    {
        public ProcessResult(object result) : base(result) { }

        /// <summary>
        /// Determines whether or not this task requires a restart.
        /// </summary>
        public bool RequiresRestart { get; internal set; }

        /// <summary>
        /// Gets the task stage.
        /// </summary>
        public UpdateProcessStage Stage { get; internal set; }

        /// <summary>
        /// Carries the commit result of an update in the event the task as a <see cref="RequiresRestart"/>
        /// result.
        /// </summary>
        public CommitResult CommitResult { get; internal set; } 
    }
}
