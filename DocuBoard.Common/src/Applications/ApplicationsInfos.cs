using System;

namespace DocuBoard.Common.Applications
{
    /// <summary>
    /// The applications that identify themselves to the web service. The product's own id is not in the
    /// repository; this one stands for it.
    /// </summary>
    public static class ApplicationsInfos
    {
        public static readonly ApplicationInfo DocuBoardClient = new ApplicationInfo { ApplicationId = new Guid("3f6d2b8e-5c41-4a0f-9e7d-2a9b6c1d8e40") };
    }

    public class ApplicationInfo
    {
        public Guid ApplicationId { get; set; }
    }
}
