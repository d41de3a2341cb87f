namespace Bitdefender.Net.Contracts.Responses
{
    /// <summary>
    /// A JSON-RPC answer of the API.
    /// </summary>
    public interface IBitdefenderResponse
    {
        BitdefenderError Error { get; set; }
    }
}
