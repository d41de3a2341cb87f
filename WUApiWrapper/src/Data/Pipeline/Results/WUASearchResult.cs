using WUApiLib;

namespace WUApiWrapper.Data.Pipeline.Results
{
    public class WUASearchResult : WUAResult<ISearchResult>
    {
        public WUASearchResult() { }

        public WUASearchResult(ISearchResult result) : base(result) { }

        public static WUASearchResult FromResult(ISearchResult result) => new(result)
        {
            ResultCode = result.ResultCode
        };
    }
}
