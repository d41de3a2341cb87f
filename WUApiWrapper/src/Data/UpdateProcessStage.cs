namespace WUApiWrapper.Data
{
    /// <summary>
    /// The steps of RunProcessor, in the order it reaches them.
    /// </summary>
    public enum UpdateProcessStage
    {
        Init,
        AwaitingEULA,
        Downloading,
        Installing,
        AwaitingReboot,
        Done
    }
}
