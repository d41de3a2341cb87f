namespace DocuBoard.BL.Display
{
    /// <summary>
    /// Localization key and default text for a cancelled device query.
    /// </summary>
    public static class ShellResource
    {
        public const string AssetOperationCanceled = "Asset.OperationCanceled";

        public const string AssetOperationCanceled_Info = "The operation was cancelled.";
    }

    /// <summary>
    /// Messages for requests that name nothing to read.
    /// </summary>
    public static class DataAccessLayerResource
    {
        public const string SelectedEntityNotExists = "No device or no credentials were selected.";
    }
}
