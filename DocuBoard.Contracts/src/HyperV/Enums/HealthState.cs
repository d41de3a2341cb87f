namespace DocuBoard.Contracts.HyperV.Enums
{
    /// <summary>
    /// HealthState Enums
    /// </summary>
    public enum HealthState
    {
        /// <summary>
        /// Only 0, 5, 20 and 25 are named; any other number matches no member.
        /// </summary>
        Unknown = 0,
        Ok = 5,
        MajorFailure = 20,
        CriticalFailure = 25
    }
}
