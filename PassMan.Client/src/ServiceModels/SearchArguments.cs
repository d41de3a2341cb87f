/*
 * Request body for Search, carrying the search text.
 */
namespace PassMan.Client.ServiceModels
{
    public class SearchArguments
    {
        public string Search { get; set; }
    }
}
