/*
 * Common page shape for list calls: the current page number, the page count, the page size, the
 * total item count and this page's items as an array.
 */
using Newtonsoft.Json;

namespace Bitdefender.Net.Contracts.Results
{
    public class PagedResult<T>
    {
        [JsonProperty("page")]
        public int Page { get; set; }

        [JsonProperty("pagesCount")]
        public int PagesCount { get; set; }

        [JsonProperty("perPage")]
        public int PerPage { get; set; }

        [JsonProperty("total")]
        public int Total { get; set; }

        [JsonProperty("items")]
        public T[] Items { get; set; }
    }
}
