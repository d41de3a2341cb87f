using DocuBoard.Common.Applications;

namespace DocuBoard.WPF.Adapters
{
    /// <summary>The client's application id as text.</summary>
    public static class ApplicationIdAdapter
    {
        public static string ApplicationId => ApplicationsInfos.DocuBoardClient.ApplicationId.ToString();
    }
}
