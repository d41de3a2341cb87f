namespace WUApiWrapper.Data.Pipeline.Jobs
{
    /// <summary>
    /// Progress of one update within a job; IsValid is false when the job does not hold the update.
    /// </summary>
    public readonly struct ProgressSnapshot
    {
        public ProgressSnapshot(int progressPercent)
        {
            IsValid = true;
            ProgressPercent = progressPercent;
        }

        public static ProgressSnapshot Invalid => default;

        public bool IsValid { get; }

        public int ProgressPercent { get; }
    }
}
