namespace TaldaLia.Bradefen.WebServices.Connections.Serializer
{
    /// <summary>
    /// The content type in which a call's body is sent and its answer is read.
    /// </summary>
    public sealed class ContentType
    {
        public static readonly ContentType JSON = new ContentType("application/json");

        public static readonly ContentType Json = JSON;

        private ContentType(string mediaType)
        {
            MediaType = mediaType;
        }

        public string MediaType { get; }

        public override string ToString() => MediaType;
    }
}
