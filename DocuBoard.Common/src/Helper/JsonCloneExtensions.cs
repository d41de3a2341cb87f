using Newtonsoft.Json;

namespace DocuBoard.Common.Helper
{
    public static class JsonCloneExtensions
    {
        /// <summary>
        /// A deep copy made by writing the object to JSON and reading it back.
        /// </summary>
        public static T CloneWithJson<T>(this T value)
        {
            return value == null ? default : JsonConvert.DeserializeObject<T>(JsonConvert.SerializeObject(value));
        }
    }
}
