namespace BitdefenderWrapper.Client
{
    /// <summary>
    /// The push area of the API (GravityZoneApiEndpoint.Push); no call of it is used yet.
    /// </summary>
    public interface IBitdefenderPushApi
    {
    }
}
