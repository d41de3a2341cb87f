namespace WUApiWrapper.Data.Pipeline.Results
{
    public enum CommitResultCode
    {
        Success,
        GenericError,
        InvalidArguments,
        ServiceNotRunning,
        ServiceCannotAcceptControl,
        ServiceSpecificError,
        ServiceTimedOut,
        InsufficientPrivileges,
        UpdateNotFound,
        RebootRequired,
        Unknown
    }
}
