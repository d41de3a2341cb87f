namespace DocuBoard.DataObjects.Enums
{
    /// <summary>
    /// Filter of the jobs dashboard by whether a job repeats.
    /// </summary>
    public enum JobRepeatFilterOption
    {
        All,
        OneTime,
        Repeating,
        NonRepeated,
        Repeated
    }
}
