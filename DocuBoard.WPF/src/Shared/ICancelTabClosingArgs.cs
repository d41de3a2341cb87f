namespace DocuBoard.WPF.Views.Shared
{
    /// <summary>
    /// The tab that is about to close, and whether its closing is cancelled.
    /// </summary>
    public interface ICancelTabClosingArgs
    {
        object TabItem { get; }

        bool Cancel { get; set; }
    }
}
