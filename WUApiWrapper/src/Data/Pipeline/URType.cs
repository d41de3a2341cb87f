namespace WUApiWrapper.Data.Pipeline
{
    /// <summary>
    /// Update type term of a search query; the name is written into the query.
    /// </summary>
    public enum URType
    {
        Software,
        Driver
    }
}
