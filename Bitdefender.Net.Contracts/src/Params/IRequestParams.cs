namespace Bitdefender.Net.Contracts.Params
{
    /// <summary>
    /// Parameters of an API request.
    /// </summary>
    public interface IRequestParams
    {
    }
}
