namespace Bradefen.Host.Messages
{
    /// <summary>
    /// Constants of the REST messages (imported statically by the callers).
    /// </summary>
    public static class RestConstants
    {
    }
}
